/*
 * Fills every field of a client with valid input and checks how each one is stored: leading zeros
 * are dropped from the code, single quotes are doubled, Dv is upper-cased, empty optional fields
 * become the text "null", and FactorPrecio keeps its point. It then checks that an empty required
 * field and an overlong price factor are each rejected with their message box.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class ClienteTests : PruebaEsCL
    {
        [Fact]
        public void Cliente_guarda_los_valores_normalizados_y_rechaza_un_campo_obligatorio_vacio()
        {
            Obj_Cliente cliente = new Obj_Cliente();
            Cajas.Acepta(() =>
            {
                cliente.CodCliente = "00015";
                cliente.RazonSocial = "Comercial O'Higgins Ltda";
                cliente.Giro = "Venta de abarrotes";
                cliente.NombreFantasia = "O'Higgins";
                cliente.Rut = "12345678";
                cliente.Dv = "k";
                cliente.DireccionFacturacion = "Av. Libertador 1234";
                cliente.ComunaFacturacion = "Santiago";
                cliente.CiudadFacturacion = "";
                cliente.Telefono = "";
                cliente.Email = "ventas@ohiggins.cl";
                cliente.FactorPrecio = "1.250";
            });

            Assert.Equal("15", cliente.CodCliente);
            Assert.Equal("Comercial O''Higgins Ltda", cliente.RazonSocial);
            Assert.Equal("O''Higgins", cliente.NombreFantasia);
            Assert.Equal("12345678", cliente.Rut);
            Assert.Equal("K", cliente.Dv);
            Assert.Equal("null", cliente.CiudadFacturacion);
            Assert.Equal("null", cliente.Telefono);
            Assert.Equal("1.250", cliente.FactorPrecio);
            Cajas.Rechaza("La razón social no debe estar vacía", () => cliente.RazonSocial = "");
            // A rejected assignment leaves the previous value in place.
            Assert.Equal("Comercial O''Higgins Ltda", cliente.RazonSocial);
            // "1250" is four digits with no separator and is rejected as too long, while "1.250"
            // was accepted above.
            Cajas.Rechaza("El factor precio es muy largo\nFormato: 0,000", () => cliente.FactorPrecio = "1250");
        }
    }
}
