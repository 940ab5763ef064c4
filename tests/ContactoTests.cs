/*
 * Checks how a contact is stored: leading zeros are dropped from the code, the name is trimmed and
 * its quotes are doubled, and each empty optional field becomes "null". A seven-digit code must be
 * rejected.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class ContactoTests : PruebaEsCL
    {
        [Fact]
        public void Contacto_guarda_null_en_los_opcionales_vacios_y_rechaza_un_codigo_de_7_digitos()
        {
            Obj_Contacto contacto = new Obj_Contacto();
            Cajas.Acepta(() =>
            {
                contacto.CodContacto = "000042";
                contacto.NombreContacto = " María O'Ryan ";
                contacto.Direccion = "";
                contacto.Comuna = "Providencia";
                contacto.Telefono1 = "+56 9 1234 5678";
                contacto.Telefono2 = "";
                contacto.Fax = "";
                contacto.Email = "";
            });

            // Only the leading zeros are dropped; "000042" becomes "42".
            Assert.Equal("42", contacto.CodContacto);
            // The surrounding spaces are trimmed and the single quote is doubled.
            Assert.Equal("María O''Ryan", contacto.NombreContacto);
            Assert.Equal("null", contacto.Direccion);
            Assert.Equal("Providencia", contacto.Comuna);
            Assert.Equal("+56 9 1234 5678", contacto.Telefono1);
            Assert.Equal("null", contacto.Telefono2);
            Assert.Equal("null", contacto.Fax);
            Assert.Equal("null", contacto.Email);
            // Six digits is the limit, so seven is rejected.
            Cajas.Rechaza("El código del contacto no puede tener más de 6 dígitos", () => contacto.CodContacto = "1234567");
        }
    }
}
