/*
 * Builds one Obj_Cliente from thirteen command-line arguments, taken in the order the usage line
 * lists them, then checks its Rut and Dv pair and prints every stored value. Each setter may
 * reject its argument by throwing, so a single catch covers all of them and also the final check.
 * Exit code 2 means too few arguments, 1 means the client was rejected and 0 means it was
 * accepted. Printing the values back shows the normalised form the setters stored, which can
 * differ from the input.
 */
using System;
using System.Globalization;
using System.Threading;
using Obj_VentasCC;

namespace Ejemplo_Cliente
{
    /// <summary>
    /// Fills an Obj_Cliente from the command line, in the order of the class's fields, checks its
    /// RUT and prints what was stored.
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            // Any arguments past the thirteenth are ignored.
            if (args.Length < 13)
            {
                Console.WriteLine("Uso: Ejemplo_Cliente código razón_social giro nombre_fantasía rut dv dirección comuna ciudad teléfono email factor_precio vigente");
                return 2;
            }
            // The culture is set before any setter runs, so that numbers and dates are parsed
            // under es-CL as in the tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-CL");
            Obj_Cliente cliente = new Obj_Cliente();
            try
            {
                cliente.CodCliente = args[0];
                cliente.RazonSocial = args[1];
                cliente.Giro = args[2];
                cliente.NombreFantasia = args[3];
                cliente.Rut = args[4];
                cliente.Dv = args[5];
                cliente.DireccionFacturacion = args[6];
                cliente.ComunaFacturacion = args[7];
                cliente.CiudadFacturacion = args[8];
                cliente.Telefono = args[9];
                cliente.Email = args[10];
                cliente.FactorPrecio = args[11];
                // bool.Parse accepts only "true" or "false" in any letter case; any other text
                // throws FormatException, which the same catch turns into exit code 1.
                cliente.Vigente = bool.Parse(args[12]);
                // This runs last because it checks Rut and Dv together, so both setters must have
                // run first.
                cliente.Validar_Rut();
            }
            catch (Exception)
            {
                // The rejected field has already shown its message box.
                Console.WriteLine("Cliente rechazado");
                return 1;
            }
            // The values are printed as stored, for example a code of "00015" prints as "15".
            Console.WriteLine("CodCliente: " + cliente.CodCliente);
            Console.WriteLine("RazonSocial: " + cliente.RazonSocial);
            Console.WriteLine("Giro: " + cliente.Giro);
            Console.WriteLine("NombreFantasia: " + cliente.NombreFantasia);
            Console.WriteLine("Rut: " + cliente.Rut);
            Console.WriteLine("Dv: " + cliente.Dv);
            Console.WriteLine("DireccionFacturacion: " + cliente.DireccionFacturacion);
            Console.WriteLine("ComunaFacturacion: " + cliente.ComunaFacturacion);
            Console.WriteLine("CiudadFacturacion: " + cliente.CiudadFacturacion);
            Console.WriteLine("Telefono: " + cliente.Telefono);
            Console.WriteLine("Email: " + cliente.Email);
            Console.WriteLine("FactorPrecio: " + cliente.FactorPrecio);
            Console.WriteLine("Vigente: " + cliente.Vigente);
            return 0;
        }
    }
}
