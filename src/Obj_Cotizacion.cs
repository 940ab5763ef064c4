/*
 * Holds a sales quote's header values together with the fields of one detail line, each kept as
 * validated text. Setters refuse bad input by throwing S_Excepcion, which shows its error box as
 * soon as it is built, and a refusal leaves the previous value in place. Codes and whole amounts
 * are parsed and stored without leading zeros. Free text has its quotes doubled and is trimmed.
 * Optional fields left empty become the text "null". The date is stored wrapped in single quotes,
 * Cantidad and PrecioUnitario use a dot as decimal mark, and Validar_Rut checks the Rut and Dv
 * already set.
 */
using System;
using System.Globalization;
using Util;

namespace Obj_VentasCC
{
    public class Obj_Cotizacion
    {
        private string COD_COTIZACION;
        private string CLIENTE;
        private string GIRO;
        private string RUT;
        private string DV;
        private string FECHA;
        private string DIRECCION;
        private string COMUNA;
        private string CIUDAD;
        private string TELEFONO1;
        private string TELEFONO2;
        private string EMAIL;
        private string NETO;
        private string IVA;
        private string OTROS_IMPUESTOS;
        private string TOTAL;
        private string OBSERVACION;
        /// <summary>
        /// DESCRIPCION, CANTIDAD and PRECIO_UNITARIO hold a single detail line, so setting them
        /// again replaces that line's values instead of adding another line.
        /// </summary>
        private string DESCRIPCION;
        private string CANTIDAD;
        private string PRECIO_UNITARIO;
        private bool VIGENTE;

        //Validaciones
        #region Validaciones
        public string CodCotizacion
        {
            get
            {
                return this.COD_COTIZACION;
            }
            set
            {
                // Empty text is refused before the "null" marker is tested, so only the literal
                // word "null" stores a missing code. A null value throws NullReferenceException
                // from Equals, and no box appears.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código de la cotización no debe estar vacío");
                }
                if (value.Equals("null"))
                {
                    this.COD_COTIZACION = "null";
                    return;
                }
                if (value.Length > 10)
                {
                    throw new S_Excepcion("E", "El código de la cotización no puede tener más de 10 dígitos");
                }
                else
                {
                    try
                    {
                        // Ten digits can exceed int's largest value, 2147483647, so the text is
                        // parsed as a long: "9999999999" is accepted and stored unchanged, and
                        // "0000000012" becomes "12".
                        long i = long.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El código de la cotización no debe ser menor que cero");
                        }
                        else
                        {
                            this.COD_COTIZACION = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        // The filter keeps the negative-value S_Excepcion from being caught and
                        // replaced here, which would show a second box with a different message. A
                        // FormatException from text such as "1a" lands in this block.
                        throw new S_Excepcion("E", "El código de la cotización debe ser numérico");
                    }
                }
            }
        }
        public string Cliente
        {
            get
            {
                return this.CLIENTE;
            }
            set
            {
                // The customer name is required and limited to 100 characters of raw input. Quotes
                // are doubled and outer spaces trimmed before it is stored. Text made only of
                // spaces passes and ends up empty.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El nombre cliente no debe estar vacío");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "El nombre cliente no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        // Doubling each single quote follows the SQL string-literal escape, so
                        // "a'b" becomes "a''b". The stored text can therefore be longer than the
                        // text that was checked.
                        this.CLIENTE = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Giro
        {
            get
            {
                return this.GIRO;
            }
            set
            {
                // Giro is optional here, while Obj_Cliente requires it. An empty value stores the
                // word "null" instead of raising an error.
                if (value.Equals(""))
                {
                    this.GIRO = "null";
                    return;
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "El giro cliente no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        this.GIRO = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Rut
        {
            get
            {
                return this.RUT;
            }
            set
            {
                // The "null" marker is tested before the empty check, so a quote can carry no tax
                // number. Empty text is still refused.
                if (value.Equals("null"))
                {
                    this.RUT = value;
                    return;
                }
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El rut del cliente no puede estar vacío");
                }
                if (value.Length > 9)
                {
                    throw new S_Excepcion("E", "El rut del cliente no puede tener más de 9 dígitos");
                }
                else
                {
                    try
                    {
                        // Nine digits stay below int's maximum, and leading zeros are dropped:
                        // "000123" is stored as "123". Spaces and a sign count toward the nine
                        // characters.
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El rut del cliente no puede ser menor que cero");
                        }
                        else
                        {
                            this.RUT = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El rut debe ser numérico");
                    }
                }
            }
        }
        public string Dv
        {
            get
            {
                return this.DV;
            }
            set
            {
                // Any one character is accepted and upper-cased. Whether it matches the number is
                // checked only by Validar_Rut.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El dígito verificador no puede estar vacío");
                }
                if (value.Length > 1)
                {
                    throw new S_Excepcion("E", "El dígito verificador no puede tener más de 1 carácter");
                }
                else
                {
                    this.DV = value.ToUpper().Trim();
                }
            }
        }
        public string Fecha
        {
            get
            {
                return this.FECHA;
            }
            set
            {
                // Empty text is refused before the "null" marker is tested, the same order the
                // code setter uses.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La fecha de la cotización no puede estar vacía");
                }
                if (value.Equals("null"))
                {
                    this.FECHA = "null";
                    return;
                }
                // Text longer than ten characters is refused without parsing. Shorter text goes to
                // ParseExact, which accepts only the dd-MM-yyyy pattern.
                if (value.Length > 10)
                {
                    throw new S_Excepcion("E", "La fecha de la cotización debe tener 8 carácteres en formato dd-mm-aaaa");
                }
                else
                {
                    try
                    {
                        // ParseExact with a null provider uses the current culture, and
                        // ToShortDateString formats with that culture's short date pattern, so the
                        // stored text follows the machine's settings rather than the typed
                        // dd-mm-aaaa form. The single quotes around the date are stored with it,
                        // while the "null" marker above is kept bare.
                        this.FECHA = "'" + DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString() + "'";
                    }
                    catch
                    {
                        // The bare catch turns any parse failure, such as day 32 or a slash in
                        // place of a dash, into the format message.
                        throw new S_Excepcion("E", "La fecha de la cotización debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }
        public string Direccion
        {
            get
            {
                return this.DIRECCION;
            }
            set
            {
                // Direccion is required and limited to 100 raw characters, with quotes doubled and
                // spaces trimmed.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La dirección del cliente no debe estar vacía");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "La dirección del cliente no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        this.DIRECCION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Comuna
        {
            get
            {
                return this.COMUNA;
            }
            set
            {
                // Comuna is required and limited to 50 raw characters, with the same escaping and
                // trimming.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La comuna del cliente no debe estar vacía");
                }
                else
                {
                    if (value.Length > 50)
                    {
                        throw new S_Excepcion("E", "La comuna del cliente no puede tener más de 50 carácteres");
                    }
                    else
                    {
                        this.COMUNA = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Ciudad
        {
            get
            {
                return this.CIUDAD;
            }
            set
            {
                // Ciudad is optional. Empty text is stored as the word "null" rather than refused.
                if (value.Equals(""))
                {
                    this.CIUDAD = "null";
                    return;
                }
                else
                {
                    if (value.Length > 50)
                    {
                        throw new S_Excepcion("E", "La ciudad del cliente no puede tener más de 50 carácteres");
                    }
                    else
                    {
                        this.CIUDAD = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Telefono1
        {
            get
            {
                return this.TELEFONO1;
            }
            set
            {
                // Telefono1 is optional and limited to 20 characters. Nothing checks that the
                // characters are digits.
                if (value.Equals(""))
                {
                    this.TELEFONO1 = "null";
                    return;
                }
                else
                {
                    if (value.Length > 20)
                    {
                        throw new S_Excepcion("E", "El teléfono1 del cliente no puede tener más de 20 carácteres");
                    }
                    else
                    {
                        this.TELEFONO1 = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Telefono2
        {
            get
            {
                return this.TELEFONO2;
            }
            set
            {
                // Telefono2 is handled exactly like Telefono1 and is independent of it, so either
                // phone, both or neither can be given.
                if (value.Equals(""))
                {
                    this.TELEFONO2 = "null";
                    return;
                }
                else
                {
                    if (value.Length > 20)
                    {
                        throw new S_Excepcion("E", "El teléfono2 del cliente no puede tener más de 20 carácteres");
                    }
                    else
                    {
                        this.TELEFONO2 = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Email
        {
            get
            {
                return this.EMAIL;
            }
            set
            {
                // Email is optional. Only length and quote doubling apply, with no format check.
                if (value.Equals(""))
                {
                    this.EMAIL = "null";
                    return;
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "El email del cliente no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        this.EMAIL = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Neto
        {
            get
            {
                return this.NETO;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El neto no debe estar vacío");
                }
                else
                {
                    try
                    {
                        // Neto has no length check, so only the int range limits it: "3000000000"
                        // overflows, is caught below and is reported as not numeric. A decimal
                        // such as "100,5" fails int.Parse the same way.
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El neto no debe ser menor que cero");
                        }
                        else
                        {
                            // int.ToString normalizes the text: " 0100" is stored as "100".
                            this.NETO = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El neto debe ser numérico");
                    }
                }
            }
        }
        public string Iva
        {
            get
            {
                return this.IVA;
            }
            set
            {
                // Iva is parsed like Neto. No check ties Iva to Neto or Total, so each amount is
                // validated on its own.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El IVA no puede estar vacío");
                }
                else
                {
                    try
                    {
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El IVA no puede ser menor que cero");
                        }
                        else
                        {
                            this.IVA = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El IVA debe ser numérico");
                    }
                }
            }
        }
        public string OtrosImpuestos
        {
            get
            {
                return this.OTROS_IMPUESTOS;
            }
            set
            {
                // OtrosImpuestos stores the word "null" when empty, whereas Obj_Nota stores "0" in
                // the same case.
                if (value.Equals(""))
                {
                    this.OTROS_IMPUESTOS = "null";
                    return;
                }
                else
                {
                    try
                    {
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "Otros Impuestos no debe ser menor que cero");
                        }
                        else
                        {
                            this.OTROS_IMPUESTOS = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "Otros Impuestos debe ser numérico");
                    }
                }
            }
        }
        public string Total
        {
            get
            {
                return this.TOTAL;
            }
            set
            {
                // Total is required, whole and non-negative. It is not compared with Neto plus
                // Iva.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El total no puede estar vacío");
                }
                else
                {
                    try
                    {
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El total no puede ser menor que cero");
                        }
                        else
                        {
                            this.TOTAL = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El total debe ser numérico");
                    }
                }
            }
        }
        public string Observacion
        {
            get
            {
                return this.OBSERVACION;
            }
            set
            {
                // Observacion is optional and allows up to 400 raw characters, twice the limit
                // used by Obj_Nota.
                if (value.Equals(""))
                {
                    this.OBSERVACION = "null";
                    return;
                }
                else
                {
                    if (value.Length > 400)
                    {
                        throw new S_Excepcion("E", "La observación no debe tener más de 400 carácteres");
                    }
                    else
                    {
                        this.OBSERVACION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public bool Vigente
        {
            get
            {
                return this.VIGENTE;
            }
            set
            {
                this.VIGENTE = value;
            }
        }
        public string Descripcion
        {
            get
            {
                return this.DESCRIPCION;
            }
            set
            {
                // The detail line's text is required and limited to 100 raw characters.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "Debe indicar una descripción para el detalle de la cotización.");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "La descripción no debe tener más de 100 carácteres");
                    }
                    else
                    {
                        this.DESCRIPCION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Cantidad
        {
            get
            {
                return this.CANTIDAD;
            }
            set
            {
                // Because dots become commas, both marks act as the decimal mark and there is no
                // thousands separator: "1.50" means one and a half, and "1.000" is refused for
                // having three decimals instead of being read as a thousand.
                value = value.Replace(".", ",");
                if (value == null | value.Equals(""))
                {
                    throw new S_Excepcion("E", "La cantidad no puede estar vacía");
                }
                else
                {
                    // At most 8 digits may come before the comma and 2 after it: "12345678,99"
                    // passes, while "123456789,1" and "1,234" are refused.
                    if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 8)
                    {
                        throw new S_Excepcion("E", "La cantidad no puede tener más de 8 enteros");
                    }
                    if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2)
                    {
                        throw new S_Excepcion("E", "La cantidad no puede tener más de 2 decimales");
                    }
                    // Without a comma, the whole text is the integer part, so the same 8 digits
                    // are allowed.
                    if (!value.Contains(",") && value.Length > 8)
                    {
                        throw new S_Excepcion("E", "La cantidad es muy larga\nFormato: 00000000,00");
                    }
                    try
                    {
                        // The parse reads the comma as the decimal mark whatever the current
                        // culture. The stored text uses a dot as the decimal mark. For example,
                        // "2,25" is stored as "2.25".
                        this.CANTIDAD = decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        // Only FormatException is translated, because the length limits keep the
                        // value far inside the range of decimal.
                        throw new S_Excepcion("E", "La cantidad debe ser numérica");
                    }
                }
            }
        }
        public string PrecioUnitario
        {
            get
            {
                return this.PRECIO_UNITARIO;
            }
            set
            {
                // PrecioUnitario uses the same format rules as Cantidad: dots become commas, and
                // up to 8 integer digits and 2 decimals are allowed.
                value = value.Replace(".", ",");
                if (value == null | value.Equals(""))
                {
                    throw new S_Excepcion("E", "El precio unitario no puede estar vacío");
                }
                else
                {
                    if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 8)
                    {
                        throw new S_Excepcion("E", "El precio unitario no puede tener más de 8 enteros");
                    }
                    if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2)
                    {
                        throw new S_Excepcion("E", "El precio unitario no puede tener más de 2 decimales");
                    }
                    if (!value.Contains(",") && value.Length > 8)
                    {
                        throw new S_Excepcion("E", "El precio unitario es muy largo\nFormato: 00000000,00");
                    }
                    try
                    {
                        // The value is parsed with es-CL, so the comma is the decimal mark, and is
                        // then written back with a dot. A decimal keeps the scale that was typed,
                        // so "10,50" is stored as "10.50", not "10.5".
                        this.PRECIO_UNITARIO = decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El precio unitario debe ser numérico");
                    }
                }
            }
        }
        #endregion
        //Métodos
        #region
        public void Validar_Rut()
        {
            // Number and check digit are joined with nothing between them and passed to S_Rut. A
            // false result raises the error box through S_Excepcion. Rut and Dv must be set first,
            // because a null field just adds nothing to the joined text.
            if (!new S_Rut().Validar(this.RUT + this.DV))
            {
                throw new S_Excepcion("E", "El Rut del cliente es incorrecto");
            }
        }
        #endregion
    }
}
