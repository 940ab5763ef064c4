/*
 * Checks rules that the setters share. The literal "null" is stored unchanged, even in required
 * fields, while an empty string is rejected there and stored as "null" in optional ones. A
 * negative code gets its own message. Length limits are measured before single quotes are doubled.
 * Decimals are limited by integer digits, decimal places and total length, integer amounts reject
 * decimals and letters, and dates must be dd-mm-aaaa.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class ReglasTests : PruebaEsCL
    {
        [Fact]
        public void Null_se_guarda_tal_cual_y_el_texto_vacio_se_rechaza_o_se_vuelve_null()
        {
            Obj_Cliente cliente = new Obj_Cliente();
            Cajas.Acepta(() =>
            {
                // "null" passes even the numeric and required checks and is stored as it is.
                cliente.CodCliente = "null";
                cliente.Rut = "null";
            });
            Assert.Equal("null", cliente.CodCliente);
            Assert.Equal("null", cliente.Rut);
            // The same field that accepted "null" rejects empty text.
            Cajas.Rechaza("El código del cliente no debe estar vacío.\nSeleccione el cliente o ingrese el código del cliente.", () => cliente.CodCliente = "");
            Cajas.Rechaza("El rut del cliente no puede estar vacío", () => cliente.Rut = "");

            Obj_Cotizacion cotizacion = new Obj_Cotizacion();
            Cajas.Acepta(() => cotizacion.Fecha = "null");
            Assert.Equal("null", cotizacion.Fecha);
            Cajas.Rechaza("La fecha de la cotización no puede estar vacía", () => cotizacion.Fecha = "");

            Obj_Factura factura = new Obj_Factura();
            // FechaImpresion is optional, so empty text becomes "null" with no quotes.
            Cajas.Acepta(() => factura.FechaImpresion = "");
            Assert.Equal("null", factura.FechaImpresion);
        }

        [Fact]
        public void Un_codigo_negativo_muestra_primero_su_propio_mensaje()
        {
            // "-1" gets the negative-code message, not the general numeric one.
            Cajas.Rechaza("El código del contacto no debe ser menor que cero", () => new Obj_Contacto().CodContacto = "-1");
        }

        [Fact]
        public void Los_limites_de_largo_se_miden_antes_de_duplicar_comillas()
        {
            Obj_Cliente cliente = new Obj_Cliente();
            Cajas.Rechaza("El código del cliente no puede tener más de 5 dígitos", () => cliente.CodCliente = "123456");
            Cajas.Rechaza("El rut del cliente no puede tener más de 9 dígitos", () => cliente.Rut = "1234567890");
            // " K" is two characters, so the limit is checked before any trimming.
            Cajas.Rechaza("El dígito verificador no puede tener más de 1 carácter", () => cliente.Dv = " K");
            Cajas.Rechaza("La razón social del cliente no puede tener más de 100 carácteres", () => cliente.RazonSocial = new string('a', 101));
            // One hundred quotes pass the 100-character limit, and each is then doubled, giving
            // 200.
            Cajas.Acepta(() => cliente.RazonSocial = new string('\'', 100));
            Assert.Equal(200, cliente.RazonSocial.Length);
        }

        [Fact]
        public void Los_decimales_rechazan_enteros_o_decimales_de_mas_largo_sin_coma_y_texto()
        {
            Obj_Nota nota = new Obj_Nota();
            // Nine integer digits exceed the limit of eight, even with a valid decimal part.
            Cajas.Rechaza("La cantidad no puede tener más de 8 enteros", () => nota.Cantidad = "123456789,5");
            // Here the point is the decimal separator, and three decimal places exceed the limit
            // of two.
            Cajas.Rechaza("La cantidad no puede tener más de 2 decimales", () => nota.Cantidad = "1.125");
            // Eleven digits with no separator get the overall length message rather than the
            // integer-digit one.
            Cajas.Rechaza("La cantidad es muy larga\nFormato: 00000000,00", () => nota.Cantidad = "12345678901");
            Cajas.Rechaza("La cantidad debe ser numérica", () => nota.Cantidad = "doce");
        }

        [Fact]
        public void Los_montos_enteros_rechazan_decimales_y_letras()
        {
            Obj_Factura factura = new Obj_Factura();
            // A comma decimal is refused where only whole amounts are allowed.
            Cajas.Rechaza("El valor neto debe ser numérico y entero", () => factura.Neto = "100,5");
            Cajas.Rechaza("El IVA debe ser numérico y entero", () => factura.Iva = "diecinueve");
        }

        [Fact]
        public void Las_fechas_exigen_dd_mm_aaaa_y_no_mas_de_10_caracteres()
        {
            // Single-digit day and month are refused; both must have two digits.
            Cajas.Rechaza("La fecha de la factura debe estar en formato dd-mm-aaaa", () => new Obj_Factura().Fecha = "5-3-2011");
            // An eleven-character date is refused with the length message.
            Cajas.Rechaza("La fecha de la nota debe tener 8 carácteres en formato dd-mm-aaaa", () => new Obj_Nota().Fecha = "05-03-20111");
            Cajas.Rechaza("La fecha de impresión de la factura debe estar en formato dd-mm-aaaa", () => new Obj_Factura().FechaImpresion = "mañana");
        }
    }
}
