/*
 * Checks Validar_Rut on clients and quotations against the modulo 11 rule, where a remainder
 * result of 10 gives "K" and 11 gives "0". The Rut and Dv setters never compare the pair; only
 * Validar_Rut does. A "null" Rut and a Rut that was never set are both expected to fail.
 */
using Xunit;

namespace Obj_VentasCC.Tests
{
    public class RutTests : PruebaEsCL
    {
        [Fact]
        public void Validar_Rut_acepta_el_digito_del_modulo_11_y_rechaza_otro()
        {
            Obj_Cliente cliente = new Obj_Cliente();
            Cajas.Acepta(() =>
            {
                // The digits from the right are weighted 2 to 7 and then again:
                // 8·2+7·3+6·4+5·5+4·6+3·7+2·2+1·3 = 138, 138 mod 11 = 6, and 11−6 = 5.
                cliente.Rut = "12345678";
                cliente.Dv = "5";
                cliente.Validar_Rut();
                // The weighted sum is 3·2+1·3 = 12, 12 mod 11 = 1, and 11−1 = 10 gives "K"; the
                // lower-case "k" passes because Dv is upper-cased.
                cliente.Rut = "10000013";
                cliente.Dv = "k";
                cliente.Validar_Rut();
                cliente.Rut = "12345678";
                // Setting a wrong Dv is accepted; the mismatch appears only when Validar_Rut runs.
                cliente.Dv = "4";
            });
            Cajas.Rechaza("El Rut del cliente es incorrecto", () => cliente.Validar_Rut());

            Obj_Cotizacion cotizacion = new Obj_Cotizacion();
            Cajas.Acepta(() =>
            {
                cotizacion.Rut = "12345678";
                cotizacion.Dv = "5";
                cotizacion.Validar_Rut();
                cotizacion.Dv = "4";
            });
            Cajas.Rechaza("El Rut del cliente es incorrecto", () => cotizacion.Validar_Rut());
        }

        [Fact]
        public void Validar_Rut_da_0_cuando_el_resto_es_11_y_rechaza_un_rut_null_o_sin_fijar()
        {
            Obj_Cliente cliente = new Obj_Cliente();
            Cajas.Acepta(() =>
            {
                // The weighted sum is 4·2+1·3 = 11, 11 mod 11 = 0, and 11−0 = 11 gives "0".
                cliente.Rut = "10000004";
                cliente.Dv = "0";
                cliente.Validar_Rut();
                cliente.Rut = "null";
                cliente.Dv = "5";
            });
            Cajas.Rechaza("El Rut del cliente es incorrecto", () => cliente.Validar_Rut());
            // A client whose Rut and Dv were never set fails the check too.
            Cajas.Rechaza("El Rut del cliente es incorrecto", () => new Obj_Cliente().Validar_Rut());
        }
    }
}
