using System;
using System.Reflection;
using System.Windows.Forms;
using SDCEngine;
using Xunit;

// the engine and the controls share static state (SDEngine.sdModel, SDTime)
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LorviTia.Tests
{
    /// <summary>
    /// Plays a user's clicks and keys on controls by raising their protected On... methods.
    /// </summary>
    internal static class UI
    {
        internal static void Raise(Control control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        internal static void Click(Control control)
        {
            Raise(control, "OnClick", EventArgs.Empty);
        }

        internal static T Child<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Types the text into the box named uiValueBox (or another) and presses Enter.
        /// </summary>
        internal static void Type(Control parent, string text, string box = "uiValueBox")
        {
            TextBox textBox = Child<TextBox>(parent, box);
            textBox.Text = text;
            Raise(textBox, "OnKeyPress", new KeyPressEventArgs('\r'));
        }

        internal static T Value<T>(string keyname) where T : SDValue
        {
            return (T)(SDEngine.sdModel.sdInputValues.Find(v => v.keyname == keyname) as SDValue
                ?? SDEngine.sdModel.sdTargetValues.Find(v => v.keyname == keyname));
        }

        internal static SDModel LoadBakery()
        {
            SDEngine.loadModel(new SDModel_Bakery());
            return SDEngine.sdModel;
        }
    }
}
