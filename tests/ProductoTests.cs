/*
 * Fills a product and checks how each field is stored. An empty Impuesto becomes "0", while the
 * empty PrecioListaRacion, Tamano and CodInsumo become "null". An eight-digit code drops its
 * zeros, decimals use a point, and an empty PesoBruto must be rejected.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class ProductoTests : PruebaEsCL
    {
        [Fact]
        public void Producto_guarda_impuesto_vacio_como_0_y_tamano_vacio_como_null()
        {
            Obj_Producto producto = new Obj_Producto();
            Cajas.Acepta(() =>
            {
                // Eight characters are accepted here; the zeros are then dropped, giving "12".
                producto.CodProducto = "00000012";
                producto.Descripcion = "Té O'Higgins";
                producto.PrecioListaRacion = "";
                producto.Impuesto = "";
                producto.CodFormato = "3";
                producto.Formato = "Caja";
                producto.Tamano = "";
                producto.UnidadMedida = "unidades";
                producto.PesoVolumetrico = "1.5";
                // Under es-CL the comma is the decimal separator, so "2,25" is stored as "2.25".
                producto.PesoBruto = "2,25";
                producto.PrecioLista = "1990";
                producto.CodInsumo = "";
            });

            Assert.Equal("12", producto.CodProducto);
            Assert.Equal("Té O''Higgins", producto.Descripcion);
            Assert.Equal("null", producto.PrecioListaRacion);
            // Impuesto follows the "0" rule for empty input, not the "null" rule.
            Assert.Equal("0", producto.Impuesto);
            Assert.Equal("3", producto.CodFormato);
            Assert.Equal("null", producto.Tamano);
            Assert.Equal("1.5", producto.PesoVolumetrico);
            Assert.Equal("2.25", producto.PesoBruto);
            Assert.Equal("1990", producto.PrecioLista);
            Assert.Equal("null", producto.CodInsumo);
            Cajas.Rechaza("El peso bruto del producto no puede estar vacío", () => producto.PesoBruto = "");
        }
    }
}
