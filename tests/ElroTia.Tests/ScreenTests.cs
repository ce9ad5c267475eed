/*
 * Builds every concrete control type of the program under each offered UI culture and shows it. It
 * collects each form without a title and each visible label, button, group box or tab page without
 * text, then reports all faults together in one assertion.
 */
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
        /// <summary>
        /// Walks depth-first, yielding each child before its own descendants, so controls nested in
        /// containers are found at any depth.
        /// </summary>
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

        /// <summary>
        /// A shown label, button, box or page with no text. A bordered label is a line; the check
        /// labels and the port test's label get their text from the check or test that fills them.
        /// </summary>
        private static bool Unlabelled(Control c)
        {
            bool bLabelled = (c is Label && ((Label)c).BorderStyle == BorderStyle.None) || c is Button || c is GroupBox || c is TabPage;
            bool bResult = c.Name.Contains("Chk") || c.Name == "serialTestLabel";
            // Visible is only meaningful after the form is shown, because a control whose parent
            // is not shown reports false.
            return bLabelled && !bResult && c.Visible && c.Text.Length == 0;
        }

        [Theory]
        [InlineData("en-US")]
        [InlineData("zh-Hans")]
        public void EveryScreenIsBuiltLabelledFromItsResources(string strLang)
        {
            CultureInfo cOld = Thread.CurrentThread.CurrentUICulture;
            // The UI culture decides which resource set the designer code loads. The previous
            // culture is restored in finally so later tests are unaffected.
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
                        Control cCtl = (Control)Activator.CreateInstance(t);
                        // A control that is not a form is placed on a new blank form so it can be
                        // shown.
                        Form cForm = cCtl as Form ?? new Form { Controls = { cCtl } };
                        if (cCtl is Form && cCtl.Text.Length == 0)
                        {
                            lFaults.Add(t.Name + ": no title");
                        }
                        cForm.Show();
                        lFaults.AddRange(All(cCtl).Where(Unlabelled).Select(c => t.Name + "." + c.Name + ": no text"));
                        cForm.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // Activator wraps a constructor's exception in a
                        // TargetInvocationException, so the inner message is the informative one.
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
