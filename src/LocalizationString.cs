/*
 * Holds one string slot per Language1 name but one; entries start null.
 */
namespace ServiceTool
{
    using System;

    public class LocalizationString
    {
        public string[] text;

        public LocalizationString()
        {
            int length = Enum.GetNames(typeof(Language1)).Length;
            length--;
            this.text = new string[length];
        }
    }
}
