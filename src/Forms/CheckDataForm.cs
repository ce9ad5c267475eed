/*
 * Declares a callback that takes a byte array, an index and a tip string.
 */
using System.Windows.Forms;

using ElroTia.Channel;
using ElroTia.DataClass;
using ElroTia.Comm;

namespace ElroTia.Forms
{
    internal delegate void InvokeDelegate(byte[] sz, int index, string strTip);
}
