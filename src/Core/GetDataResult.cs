/*
 * Holds one numeric result together with an error value and its error text.
 */
namespace ServiceTool.Core
{
    public class GetDataResult
    {
        public double result;
        public Wst.WConstants.eError errValue;
        public string errString;
    }
}
