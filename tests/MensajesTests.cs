/*
 * Checks the message boxes that S_Excepcion shows. Each type code shows its default title unless a
 * title is given, and an unknown code shows no box. Pregunta returns whichever button Cajas
 * pressed.
 */
using System.Windows.Forms;
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class MensajesTests : PruebaEsCL
    {
        [Fact]
        public void Cada_tipo_muestra_su_titulo_por_omision_o_el_dado_y_otro_tipo_no_muestra_nada()
        {
            Cajas cajas = Cajas.Ejecutar(() =>
            {
                new S_Excepcion("E", "Uno");
                new S_Excepcion("I", "Dos");
                // A null title falls back to the default title for type "A".
                new S_Excepcion("A", "Tres", null);
                new S_Excepcion("A", "Cuatro", "Stock");
                // "X" is not a known type, so it shows no box and does not throw, which is why
                // only four entries are expected.
                new S_Excepcion("X", "Cinco");
            });

            // Building an S_Excepcion only shows a box; none of these calls threw.
            Assert.Null(cajas.Error);
            Assert.Equal(new[] { "Error", "Información", "Advertencia", "Stock" }, cajas.Titulos);
            Assert.Equal(new[] { "Uno", "Dos", "Tres", "Cuatro" }, cajas.Textos);
        }

        [Fact]
        public void Pregunta_devuelve_el_boton_pulsado_y_se_titula_Pregunta_sin_titulo()
        {
            DialogResult respuesta = DialogResult.None;
            // Cajas answers with No, and because the title is empty the box is titled "Pregunta".
            Cajas cajas = Cajas.Ejecutar(() => respuesta = new S_Excepcion().Pregunta("¿Anular la factura?", ""), DialogResult.No);

            Assert.Equal(DialogResult.No, respuesta);
            Assert.Equal(new[] { "Pregunta" }, cajas.Titulos);
            Assert.Equal(new[] { "¿Anular la factura?" }, cajas.Textos);

            cajas = Cajas.Ejecutar(() => respuesta = new S_Excepcion().Pregunta("¿Guardar?", "Cotización"), DialogResult.Yes);
            Assert.Equal(DialogResult.Yes, respuesta);
            Assert.Equal(new[] { "Cotización" }, cajas.Titulos);
        }
    }
}
