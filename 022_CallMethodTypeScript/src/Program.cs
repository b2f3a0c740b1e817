/*
 * Entry point: creates an Application and a Form1, passes the form to Run, then disposes both.
 */
using System;
using MitaVo;

namespace CallMethod.TypeScript
{
    class Program
    {
        [STAThread]
        public static void Main()
        {
            using Application app = new Application();
            using Form1 form = new Form1();
            // Once Run returns, the using declarations dispose the form first, then the app.
            app.Run(form);
        }
    }
}
