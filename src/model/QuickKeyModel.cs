/*
 * Pairs a shortcut key string with its type and a modified flag.
 */
using System.Windows.Forms;
using DalneVia.inter;

namespace DalneVia.model
{
    public class QuickKeyModel
    {
        public string quickkey { get; set; }
        public string quickkeyType { get; set; }
        public bool isModify { get; set; }
    }
}
