/*
 * Reads the point CSV named by the first argument and skips its header line. Each distinct
 * fourth-column value gets a colour and is marked as shown. The two-section window then opens on
 * that file with dot size 2.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SlideSeqReader
{
    internal static class Program
    {
        /// <summary>Opens the point CSV named by the first argument with every cell type shown.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Color[] colors = { Color.Red, Color.Blue, Color.Green, Color.Orange, Color.Purple, Color.Cyan, Color.Magenta, Color.Brown };
            Dictionary<string, Color> colorarray = new Dictionary<string, Color>();
            Dictionary<string, bool> displayarray = new Dictionary<string, bool>();
            string[] lines = File.ReadAllLines(args[0]);
            for (int i = 1; i < lines.Length; ++i)
            {
                string key = lines[i].Split(',')[3];
                if (!colorarray.ContainsKey(key))
                {
                    // Colours cycle by the number of types found so far: the ninth distinct type
                    // gets index 8 % 8 = 0, which is Red again.
                    colorarray[key] = colors[colorarray.Count % colors.Length];
                    displayarray[key] = true;
                }
            }
            Application.Run(new TwoSectionsSelect(args[0], colorarray, displayarray, 2));
        }
    }
}
