/*
 * Fills an invoice and checks how each field is stored: empty OtrosImpuestos and
 * OtrosImpuestosRecuperables become "0" rather than "null", both dates are wrapped in single
 * quotes, and decimals use a point. An empty total must be rejected. The test then switches to
 * en-US and checks that a comma is still read as the decimal separator.
 */
using System.Globalization;
using System.Threading;
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class FacturaTests : PruebaEsCL
    {
        [Fact]
        public void Factura_guarda_otros_impuestos_vacios_como_0_y_las_fechas_entre_comillas()
        {
            Obj_Factura factura = new Obj_Factura();
            Cajas.Acepta(() =>
            {
                factura.CodFactura = "0000123";
                factura.NumeroFactura = "4567";
                factura.Fecha = "05-03-2011";
                factura.Neto = "10000";
                factura.Iva = "1900";
                factura.OtrosImpuestos = "";
                factura.OtrosImpuestosRecuperables = "";
                factura.Total = "11900";
                factura.Observacion = "";
                factura.CondicionesVenta = "30 días";
                factura.OrdenCompra = "";
                factura.FechaImpresion = "05-03-2011 14:30";
                factura.Descripcion = "Caja de té";
                factura.Cantidad = "12.50";
                factura.PrecioUnitarioNeto = "800";
                factura.PrecioLista = "950,5";
            });

            Assert.Equal("123", factura.CodFactura);
            Assert.Equal("4567", factura.NumeroFactura);
            Assert.Equal("'05-03-2011'", factura.Fecha);
            // On an invoice, an empty tax field becomes "0" rather than the "null" used for other
            // optional fields.
            Assert.Equal("0", factura.OtrosImpuestos);
            Assert.Equal("0", factura.OtrosImpuestosRecuperables);
            Assert.Equal("11900", factura.Total);
            Assert.Equal("null", factura.Observacion);
            Assert.Equal("30 días", factura.CondicionesVenta);
            Assert.Equal("null", factura.OrdenCompra);
            // The print date gains seconds, so "14:30" becomes "14:30:00".
            Assert.Equal("'05-03-2011 14:30:00'", factura.FechaImpresion);
            Assert.Equal("12.50", factura.Cantidad);
            Assert.Equal("800", factura.PrecioUnitarioNeto);
            // Only the comma changes; "950,5" becomes "950.5" without padding.
            Assert.Equal("950.5", factura.PrecioLista);
            Cajas.Rechaza("El total no puede estar vacío", () => factura.Total = "");

            // Only this thread's culture is changed; the next test's PruebaEsCL constructor sets
            // es-CL again.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // Under en-US, "7,25" is still read as seven and a quarter, not as a grouped 725.
            Cajas.Acepta(() => factura.Cantidad = "7,25");
            Assert.Equal("7.25", factura.Cantidad);
        }
    }
}
