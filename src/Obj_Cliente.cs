/*
 * Holds one customer's data as validated text and checks the tax number it carries. Each property
 * setter refuses bad input by throwing S_Excepcion, and that exception's constructor shows an
 * error box right away, so the user sees the message before any caller catches it. Accepted text
 * is normalized on the way in. Numbers lose leading zeros. Free text has its single quotes doubled
 * and is trimmed. Optional fields left empty become the word "null". FactorPrecio is stored with a
 * dot as its decimal mark. Validar_Rut reads the values kept by Rut and Dv, so both setters must
 * run before it.
 */
using System;
using System.Globalization;
using Util;

namespace Obj_VentasCC
{
    public class Obj_Cliente
    {
        /// <summary>
        /// Every field except VIGENTE holds text. A field is null until its setter accepts a value.
        /// Every refusal throws before the assignment, so a rejected value leaves the previous one
        /// in place.
        /// </summary>
        private string COD_CLIENTE;
        private string RAZON_SOCIAL;
        private string GIRO;
        private string NOMBRE_FANTASIA;
        private string RUT;
        private string DV;
        private string DIRECCION_FACTURACION;
        private string COMUNA_FACTURACION;
        private string CIUDAD_FACTURACION;
        private string TELEFONO;
        private string EMAIL;
        private string FACTOR_PRECIO;
        private bool VIGENTE;

        //Validaciones
        #region Validaciones
        public string CodCliente
        {
            get
            {
                return this.COD_CLIENTE;
            }
            // The checks run in a fixed order. Empty text is refused first. Then the word "null"
            // is stored as it is. Then anything over 5 characters is refused before parsing is
            // tried. A null value throws NullReferenceException from Equals, which is not an
            // S_Excepcion, so no box appears.
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código del cliente no debe estar vacío.\nSeleccione el cliente o ingrese el código del cliente.");
                }
                if (value.Equals("null"))
                {
                    this.COD_CLIENTE = "null";
                    return;
                }
                if (value.Length > 5)
                {
                    throw new S_Excepcion("E", "El código del cliente no puede tener más de 5 dígitos");
                }
                else
                {
                    try
                    {
                        // int.Parse accepts surrounding spaces and a leading sign, and the length
                        // limit counts them too: " 123" passes, "123456" does not. Five digits
                        // never overflow an int.
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El código del cliente no debe ser menor que cero");
                        }
                        else
                        {
                            // The parsed number is stored, not the typed text, so leading zeros
                            // and a plus sign vanish: "00042" is kept as "42" and "+7" as "7".
                            this.COD_CLIENTE = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        // The filter lets the S_Excepcion from the negative check pass through
                        // untouched. Without the filter, that exception would be caught here and a
                        // second box would appear with the "numérico" message. A FormatException
                        // from text such as "12a" ends up here.
                        throw new S_Excepcion("E", "El código del cliente debe ser numérico");
                    }
                }
            }
        }
        public string RazonSocial
        {
            get
            {
                return this.RAZON_SOCIAL;
            }
            set
            {
                // The 100-character limit is checked on the raw text, before quotes are doubled
                // and spaces trimmed. A value made only of spaces passes the empty check and is
                // stored as an empty string once trimmed.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La razón social no debe estar vacía");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "La razón social del cliente no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        // Each single quote becomes two, the way SQL string literals escape it:
                        // "a'b" is stored as "a''b".
                        this.RAZON_SOCIAL = value.Replace("'","''").Trim();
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
                // Giro is required here, while the Giro of Obj_Cotizacion accepts empty text as
                // "null".
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El giro no debe estar vacío");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "El giro no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        this.GIRO = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string NombreFantasia
        {
            get
            {
                return this.NOMBRE_FANTASIA;
            }
            set
            {
                // NombreFantasia follows the same rules as RazonSocial: it is required, limited to
                // 100 raw characters, has its quotes doubled and is then trimmed.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El nombre de fantasía no debe estar vacío");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "El nombre de fantasía no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        this.NOMBRE_FANTASIA = value.Replace("'", "''").Trim();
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
                if (value.Equals("null"))
                {
                    this.RUT = value;
                    return;
                }
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El rut del cliente no puede estar vacío");
                }
                // Nine digits stay below int's largest value, so int.Parse can fail here only on
                // format. Leading zeros are dropped: "012345678" is stored as "12345678".
                if (value.Length > 9)
                {
                    throw new S_Excepcion("E", "El rut del cliente no puede tener más de 9 dígitos");
                }
                else
                {
                    try
                    {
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
                // Only the length is checked, not the character itself. Any single character is
                // accepted and upper-cased, so "k" is stored as "K". A single space passes the
                // length check and becomes an empty string after Trim.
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
        public string DireccionFacturacion
        {
            get
            {
                return this.DIRECCION_FACTURACION;
            }
            set
            {
                // DireccionFacturacion is required and limited to 100 raw characters, with quotes
                // doubled and outer spaces trimmed.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La dirección de facturación no puede estar vacía");
                }
                else
                {
                    if (value.Length > 100)
                    {
                        throw new S_Excepcion("E", "La dirección de facturación no puede tener más de 100 carácteres");
                    }
                    else
                    {
                        this.DIRECCION_FACTURACION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string ComunaFacturacion
        {
            get
            {
                return this.COMUNA_FACTURACION;
            }
            set
            {
                // ComunaFacturacion is required, with a tighter limit of 50 characters, counted
                // before escaping and trimming.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La comuna de facturación no puede estar vacía");
                }
                else
                {
                    if (value.Length > 50)
                    {
                        throw new S_Excepcion("E", "La comuna de facturación no puede tener más de 50 carácteres");
                    }
                    else
                    {
                        this.COMUNA_FACTURACION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string CiudadFacturacion
        {
            get
            {
                return this.CIUDAD_FACTURACION;
            }
            set
            {
                // CiudadFacturacion is optional. Empty text is stored as the four-letter word
                // "null", not a C# null, so after this setter runs the getter never returns null.
                if (value.Equals(""))
                {
                    this.CIUDAD_FACTURACION = "null";
                    return;
                }
                else
                {
                    if (value.Length > 50)
                    {
                        throw new S_Excepcion("E", "La ciudad de facturación no puede tener más de 50 carácteres");
                    }
                    else
                    {
                        this.CIUDAD_FACTURACION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string Telefono
        {
            get
            {
                return this.TELEFONO;
            }
            set
            {
                // Telefono is optional like the city. The 20-character limit counts every
                // character, so spaces, dashes and a leading plus all use up the allowance. No
                // digit check is made.
                if (value.Equals(""))
                {
                    this.TELEFONO = "null";
                    return;
                }
                else
                {
                    if (value.Length > 20)
                    {
                        throw new S_Excepcion("E", "El teléfono del cliente no puede tener más de 20 carácteres");
                    }
                    else
                    {
                        this.TELEFONO = value.Replace("'", "''").Trim();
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
                // Email is optional. No format check is made, only the length limit and the quote
                // doubling.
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
        public string FactorPrecio
        {
            get
            {
                return this.FACTOR_PRECIO;
            }
            set
            {
                // Dots are turned into commas first, so either mark is read as the decimal mark.
                // The checks below split the text at its first comma.
                value = value.Replace(".", ",");
                if (value == null | value.Equals(""))
                {
                    throw new S_Excepcion("E", "El factor precio no puede estar vacío");
                }
                else
                {
                    // At most one character may come before the comma and three after it: "1,25"
                    // and ",5" pass, while "10,5" and "1,2345" are refused.
                    if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 1)
                    {
                        throw new S_Excepcion("E", "El factor de precio no puede tener más de 1 entero");
                    }
                    if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 3)
                    {
                        throw new S_Excepcion("E", "El factor de precio no puede tener más de 3 decimales");
                    }
                    // Without a comma the value may be only one character, such as "1". "12" is
                    // refused here, and so is "-1".
                    if (!value.Contains(",") && value.Length > 1)
                    {
                        throw new S_Excepcion("E", "El factor precio es muy largo\nFormato: 0,000");
                    }
                    try
                    {
                        // The es-CL culture makes the comma the decimal mark for parsing. ToString
                        // then uses the current culture, and the Replace turns the stored mark
                        // into a dot either way. A decimal keeps the scale that was typed, so
                        // "1.500" is stored as "1.500" and ",5" as "0.5".
                        this.FACTOR_PRECIO = decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        // Only FormatException is turned into the message, because text this short
                        // cannot overflow a decimal.
                        throw new S_Excepcion("E", "El factor precio debe ser numérico");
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
        #endregion
        //Métodos
        #region
        public void Validar_Rut()
        {
            // The check digit is joined to the number with no separator, so Rut "1234" and Dv "K"
            // give "1234K". An unset field adds nothing, because C# concatenation treats null as
            // empty. A Rut of "null" passes the literal word. A false result throws S_Excepcion,
            // which shows its box.
            if (!new S_Rut().Validar(this.RUT + this.DV))
            {
                throw new S_Excepcion("E", "El Rut del cliente es incorrecto");
            }
        }
        #endregion
    }
}
