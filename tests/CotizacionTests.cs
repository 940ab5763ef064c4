/*
 * Fills a quotation and checks how each field is stored: the code drops its sign and leading
 * zeros, the nine-character Rut drops its zero, Dv is upper-cased, the date is wrapped in single
 * quotes, empty optional fields become "null", and decimals are written with a point. An empty
 * detail description must be rejected.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class CotizacionTests : PruebaEsCL
    {
        [Fact]
        public void Cotizacion_guarda_la_fecha_entre_comillas_y_la_cantidad_con_punto()
        {
            Obj_Cotizacion cotizacion = new Obj_Cotizacion();
            Cajas.Acepta(() =>
            {
                // Both the "+" and the leading zeros are removed, so "+0012" is stored as "12".
                cotizacion.CodCotizacion = "+0012";
                cotizacion.Cliente = "Comercial O'Higgins Ltda";
                cotizacion.Giro = "";
                // Nine characters are accepted; the leading zero is then dropped.
                cotizacion.Rut = "076543210";
                cotizacion.Dv = "k";
                cotizacion.Fecha = "05-03-2011";
                cotizacion.Direccion = "Av. Libertador 1234";
                cotizacion.Comuna = "Santiago";
                cotizacion.Ciudad = "";
                cotizacion.Telefono1 = "22345678";
                cotizacion.Telefono2 = "";
                cotizacion.Email = "";
                cotizacion.Neto = "10000";
                cotizacion.Iva = "1900";
                cotizacion.OtrosImpuestos = "";
                cotizacion.Total = "11900";
                cotizacion.Observacion = "";
                cotizacion.Descripcion = "Caja de té";
                cotizacion.Cantidad = "3.5";
                // Under es-CL the comma is the decimal separator, and it is stored as a point,
                // giving "10.0".
                cotizacion.PrecioUnitario = "10,0";
            });

            Assert.Equal("12", cotizacion.CodCotizacion);
            Assert.Equal("Comercial O''Higgins Ltda", cotizacion.Cliente);
            Assert.Equal("null", cotizacion.Giro);
            Assert.Equal("76543210", cotizacion.Rut);
            Assert.Equal("K", cotizacion.Dv);
            // The date keeps its dd-mm-aaaa text and is wrapped in single quotes.
            Assert.Equal("'05-03-2011'", cotizacion.Fecha);
            Assert.Equal("null", cotizacion.Ciudad);
            Assert.Equal("10000", cotizacion.Neto);
            Assert.Equal("null", cotizacion.OtrosImpuestos);
            Assert.Equal("11900", cotizacion.Total);
            Assert.Equal("null", cotizacion.Observacion);
            // A point in the input is kept as it is, so "3.5" stays unchanged.
            Assert.Equal("3.5", cotizacion.Cantidad);
            Assert.Equal("10.0", cotizacion.PrecioUnitario);
            Cajas.Rechaza("Debe indicar una descripción para el detalle de la cotización.", () => cotizacion.Descripcion = "");
        }
    }
}
