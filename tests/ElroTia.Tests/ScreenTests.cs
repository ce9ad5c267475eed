using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElroTia.Tests
{
    /// <summary>
    /// Every window and control of the program, built in each language it offers.
    /// </summary>
    public class ScreenTests
    {
        private static IEnumerable<Control> All(Control cCtl)
        {
            foreach (Control c in cCtl.Controls)
            {
                yield return c;
                foreach (Control d in All(c))
                {
                    yield return d;
                }
            }
        }

        /// <summary>A label, button, box or page with no text; error labels get theirs when shown.</summary>
        private static bool Unlabelled(Control c)
        {
            bool bLabelled = c is Label || c is ButtonBase || c is GroupBox || c is TabPage;
            return bLabelled && c.Text.Length == 0 && !c.Name.Contains("Chk");
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("zh-Hans")]
        public void EveryScreenIsBuiltLabelledFromItsResources(string strLang)
        {
            CultureInfo cOld = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(strLang);
            List<string> lFaults = new List<string>();
            try
            {
                IEnumerable<Type> lTypes = typeof(global::ElroTia.ElroTia).Assembly.GetTypes()
                    .Where(t => typeof(Control).IsAssignableFrom(t) && !t.IsAbstract && !t.Name.EndsWith("BaseForm")
                        && t.GetConstructor(Type.EmptyTypes) != null);
                foreach (Type t in lTypes)
                {
                    try
                    {
                        using (Control cCtl = (Control)Activator.CreateInstance(t))
                        {
                            if (cCtl is Form && cCtl.Text.Length == 0)
                            {
                                lFaults.Add(t.Name + ": no title");
                            }
                            lFaults.AddRange(All(cCtl).Where(Unlabelled).Select(c => t.Name + "." + c.Name + ": no text"));
                        }
                    }
                    catch (Exception ex)
                    {
                        lFaults.Add(t.Name + ": " + (ex.InnerException ?? ex).Message);
                    }
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = cOld;
            }
            Assert.True(lFaults.Count == 0, string.Join("\n", lFaults));
        }
    }
}
