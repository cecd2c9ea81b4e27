using System;
using System.Windows.Forms;

namespace CymeNex
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// One copy runs at a time. A first argument names a recorded .nmea trip, which is then
        /// replayed one point a second as the live position.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (!IsFirst("CymeNex"))
                return;

            Form1 form = new Form1();
            if (args.Length > 0)
            {
                form.Read_Sim_Data(args[0]);
                form.sim_enable = true;
            }
            Application.Run(form);
        }
    }
}
