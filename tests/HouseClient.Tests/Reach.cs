/*
 * Test helpers that read private fields, call private methods, find controls by their text and
 * pump the message loop. The assembly attribute turns off parallel test runs, because the tests
 * share the settings files, StringResource.ServerHost and PATH.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HouseClient.Tests
{
    /// <summary>
    /// Reaches a form's private controls and members, finds a control by its text and pumps messages.
    /// </summary>
    internal static class Reach
    {
        private const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;

        public static T Get<T>(object owner, string name)
        {
            // Private fields of base classes are not found; an unknown name leaves GetField null
            // and the call throws.
            return (T)owner.GetType().GetField(name, Private).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Private).Invoke(owner, args);
        }

        public static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control control in parent.Controls)
            {
                // Depth-first: a control is tested before its children, and the first match in
                // Controls order wins; null when nothing matches.
                T found = control is T && control.Text == text ? (T)control : Find<T>(control, text);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Gives up silently after ten seconds, so callers assert on the state afterwards.
            while (!done() && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
