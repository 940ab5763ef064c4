/*
 * An exception type whose constructors show a modal Windows Forms message box immediately, using
 * the tipo code to pick the icon and a default title, while Pregunta asks a yes/no question and
 * returns the answer.
 */
using System;
using System.Windows.Forms;

namespace Obj_VentasCC
{
    class S_Excepcion: Exception
    {
        /// <summary>
        /// Building the exception shows the box even if it is never thrown or is caught later. The
        /// message text also becomes Message.
        /// </summary>
        public S_Excepcion(string tipo, string mensaje) : base(mensaje) {
            Mensaje(tipo, mensaje, ""); 
        }
        public S_Excepcion(string tipo, string mensaje, string titulo) : base(mensaje) {
            Mensaje(tipo, mensaje, titulo); 
        }
        /// <summary>
        /// The parameterless constructor shows nothing, so an instance made with it can call
        /// Pregunta without a prior dialog.
        /// </summary>
        public S_Excepcion() { }
        /// <summary>
        /// Codes are compared case-sensitively. Only "E", "I" and "A" show a box, and any other
        /// code shows none. A null code throws NullReferenceException from Equals inside the
        /// constructor.
        /// </summary>
        private void Mensaje(string tipo, string mensaje, string titulo)
        {
            //Error
            if (tipo.Equals("E"))
            {
                if (titulo == null || titulo.Equals(""))
                {
                    titulo = "Error";
                }
                MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                //Información
                if (tipo.Equals("I"))
                {
                    if (titulo == null || titulo.Equals(""))
                    {
                        titulo = "Información";
                    }
                    MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    //Advertencia
                    if (tipo.Equals("A"))
                    {
                        if (titulo == null || titulo.Equals(""))
                        {
                            titulo = "Advertencia";
                        }
                        MessageBox.Show(mensaje, titulo, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
        }
        public DialogResult Pregunta(string mensaje, string titulo) {
            if (titulo == null || titulo.Equals(""))
            {
                titulo = "Pregunta";
            }
            // Returns DialogResult.Yes or DialogResult.No. MessageBox.Show blocks until the user
            // answers.
            return MessageBox.Show(mensaje, titulo, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
