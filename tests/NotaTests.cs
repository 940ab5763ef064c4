/*
 * Fills a credit or debit note and checks how each field is stored: codes drop their zeros, empty
 * tax fields become "0", the date is stored without quotes, unlike Factura and Cotizacion,
 * DebitoCredito keeps only its first letter, and a comma decimal becomes a point. An empty
 * DebitoCredito must be rejected.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class NotaTests : PruebaEsCL
    {
        [Fact]
        public void Nota_guarda_la_fecha_sin_comillas_y_la_primera_letra_de_debito_o_credito()
        {
            Obj_Nota nota = new Obj_Nota();
            Cajas.Acepta(() =>
            {
                nota.CodNota = "007";
                nota.NumeroNota = "0042";
                nota.Neto = "10000";
                nota.Iva = "1900";
                nota.OtrosImpuestos = "";
                nota.OtrosImpuestosRecuperables = "";
                nota.Total = "11900";
                nota.Fecha = "05-03-2011";
                nota.Observacion = "Devolución de O'Brien";
                // The leading space is trimmed first, so the first letter kept is "C".
                nota.DebitoCredito = " Crédito";
                nota.Descripcion = "Caja de té";
                nota.Cantidad = "2";
                nota.PrecioUnitario = "1500,50";
            });

            Assert.Equal("7", nota.CodNota);
            Assert.Equal("42", nota.NumeroNota);
            Assert.Equal("0", nota.OtrosImpuestos);
            Assert.Equal("0", nota.OtrosImpuestosRecuperables);
            // The note's date is stored without the single quotes that the invoice and the
            // quotation add.
            Assert.Equal("05-03-2011", nota.Fecha);
            Assert.Equal("Devolución de O''Brien", nota.Observacion);
            Assert.Equal("C", nota.DebitoCredito);
            Assert.Equal("2", nota.Cantidad);
            // Trailing zeros are kept; only the comma becomes a point.
            Assert.Equal("1500.50", nota.PrecioUnitario);
            Cajas.Rechaza("Debe indicar si la nota es de débito o crédito.", () => nota.DebitoCredito = "");
        }
    }
}
