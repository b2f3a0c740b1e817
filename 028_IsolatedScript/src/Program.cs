/*
 * Creates an Application and a Form1, then runs the form through that application.
 */
using System;
using Veldevik.Drawing;
using MitaVo;

#pragma warning disable

namespace IsolatedScript
{
    class Program
    {
        [STAThread]
        public static void Main()
        {
            using var app = new Application();

            // Declared after app, so it is disposed before app when Main returns.
            using var form = new Form1();

            app.Run(form);
        }
    }
}
