/*
 * Base class for the link-specific communication objects. Name and equipment-number queries return
 * empty strings unless a subclass overrides them, and disposal follows the standard pattern, with
 * a flag so the cleanup body runs only once.
 */
using System;
using ServiceTool.SerialInterface;
using System.Windows.Forms;
using FTD2XX_NET;

namespace ServiceTool.Core
{
    public class Communication : ICommunication, IDisposable
    {
        private bool disposed = false;  

        public virtual string GetEquipmentNumber()
        {
            return string.Empty;
        }

        public virtual string GetName()
        {
            return string.Empty;
        }

        #region IDispose Stuff

        public void Dispose()
        {
            Dispose(true);
            // Disposal has already run, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        // Protected implementation of Dispose pattern.
       protected virtual void Dispose(bool disposing)
        {
            // Guards against repeated calls from Dispose and the finalizer.
            if (disposed)
                return;

            disposed = true;
        }

       // Use C# destructor syntax for finalization code.
       ~Communication()
       {
            // Simply call Dispose(false).
            Dispose(false);
       }

        #endregion
    }
}
