/*
 * Builds the list of offered cultures once, when the class is first used: en-US is always
 * included, and cs, it, fr and el are each added only if a folder of that name exists under the
 * application base directory. SetCulture records the chosen culture and applies it to the calling
 * thread, and the parameterless overload reapplies that recorded culture. The Get lookups find a
 * setting by culture equality and return null when none matches or when its text was never set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;

namespace WelmeBex.Resources
{
    public static class Localization
    {
        static Localization()
        {
            // GetDirectories returns full paths, so each check below compares against the combined
            // full path, using an exact, case-sensitive string match.
            var dirs = new List<string>(Directory.GetDirectories(ExecutingAssemblyDirectory));
            var list = new List<CultureSetting>();

            list.Add(new CultureSetting("en-US")); //English-US
            if (dirs.Contains(Path.Combine(ExecutingAssemblyDirectory, "cs")))
                list.Add(new CultureSetting("cs")); 
            if (dirs.Contains(Path.Combine(ExecutingAssemblyDirectory, "it")))
                list.Add(new CultureSetting("it"));  
            if (dirs.Contains(Path.Combine(ExecutingAssemblyDirectory, "fr")))
                list.Add(new CultureSetting("fr"));
            if (dirs.Contains(Path.Combine(ExecutingAssemblyDirectory, "el")))
                list.Add(new CultureSetting("el"));

            cultureSettings = new ReadOnlyCollection<CultureSetting>(list);
        }

        private static string ExecutingAssemblyDirectory
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        private static CultureInfo lastSetCulture = null;
        public static CultureInfo Culture { get => lastSetCulture; }

        public static void SetCulture(CultureInfo culture)
        {
            lastSetCulture = culture;
            SetCulture(Thread.CurrentThread, culture);
        }

        /// <summary>
        /// Unlike the one-argument overload, this one doesn't record the culture, so the
        /// parameterless SetCulture won't reapply it later.
        /// </summary>
        public static void SetCulture(Thread thread, CultureInfo culture)
        {
            thread.CurrentUICulture = culture;

            // A neutral culture such as "cs" changes only CurrentUICulture, which picks resources;
            // CurrentCulture, which drives formatting, keeps its old value.
            if (!culture.IsNeutralCulture)
            {
                thread.CurrentCulture = culture;
            }
        }

        public static void SetCulture()
        {
            if (lastSetCulture != default)
            {
                SetCulture(lastSetCulture);
            }
        }

        private static ReadOnlyCollection<CultureSetting> cultureSettings = null;
        public static ReadOnlyCollection<CultureSetting> CultureSettings { get => cultureSettings; }
        /// <summary>
        /// A neutral culture never equals en-US, so passing "en" here returns null.
        /// </summary>
        public static string GetStatusBarBanner(CultureInfo culture) => cultureSettings.Where(s => s.CultureInfo.Equals(culture)).Select(s => s.StatusBarBanner).FirstOrDefault();
        public static string GetTitleBarCompany(CultureInfo culture) => cultureSettings.Where(s => s.CultureInfo.Equals(culture)).Select(s => s.TitleBarCompany).FirstOrDefault();
        public static string GetAboutPageCredits(CultureInfo culture) => cultureSettings.Where(s => s.CultureInfo.Equals(culture)).Select(s => s.AboutPageCredits).FirstOrDefault();
        public static string GetAboutPageCreditsLink(CultureInfo culture) => cultureSettings.Where(s => s.CultureInfo.Equals(culture)).Select(s => s.AboutPageCreditsLink).FirstOrDefault();
    }
}
