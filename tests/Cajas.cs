using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Obj_VentasCC.Tests
{
    /// <summary>
    /// The library reads dates in the current culture; every test runs in es-CL.
    /// </summary>
    public abstract class PruebaEsCL
    {
        protected PruebaEsCL()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CL");
        }
    }

    /// <summary>
    /// Runs a call that may show message boxes. A timer on the same thread closes each box it finds
    /// with the given button and records its title and text (under Mono the text lies in the
    /// form's private field msgbox_text).
    /// </summary>
    class Cajas
    {
        public readonly List<string> Titulos = new List<string>();
        public readonly List<string> Textos = new List<string>();
        public Exception Error;

        public static Cajas Ejecutar(Action llamada, DialogResult boton = DialogResult.OK)
        {
            Cajas cajas = new Cajas();
            HashSet<Form> vistas = new HashSet<Form>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form caja in new List<Form>(Application.OpenForms.Cast<Form>()))
                    {
                        if (vistas.Add(caja))
                        {
                            FieldInfo texto = caja.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                            cajas.Titulos.Add(caja.Text);
                            cajas.Textos.Add((string)texto.GetValue(caja));
                            caja.DialogResult = boton;
                        }
                    }
                };
                timer.Start();
                try
                {
                    llamada();
                }
                catch (Exception ex)
                {
                    cajas.Error = ex;
                }
            }
            return cajas;
        }

        /// <summary>
        /// Asserts that the call returned without showing a box.
        /// </summary>
        public static void Acepta(Action llamada)
        {
            Cajas cajas = Ejecutar(llamada);
            Assert.Null(cajas.Error);
            Assert.Empty(cajas.Textos);
        }

        /// <summary>
        /// Asserts that the call threw S_Excepcion after showing, first, the error box with this text.
        /// </summary>
        public static void Rechaza(string texto, Action llamada)
        {
            Cajas cajas = Ejecutar(llamada);
            Assert.IsType<S_Excepcion>(cajas.Error);
            Assert.Equal("Error", cajas.Titulos[0]);
            Assert.Equal(texto, cajas.Textos[0]);
        }
    }
}
