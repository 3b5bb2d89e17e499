using System;
using System.Resources;

namespace PCAxxessUpdater
{
    /// <summary>
    /// Looks up user-visible texts in the English string table, Strings.resx.
    /// </summary>
    static class I18n
    {
        private static ResourceManager strings = new ResourceManager("PCAxxessUpdater.Strings", typeof(I18n).Assembly);

        public static String getString(String key)
        {
            return strings.GetString(key);
        }
    }
}
