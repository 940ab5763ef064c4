/*
 * Holds a debit or credit note's header amounts and flags together with one detail line, each kept
 * as validated text or a bool. Each setter throws S_Excepcion, which shows an error box when it is
 * built, and a refusal keeps the old value. Amounts are whole, non-negative numbers stored without
 * leading zeros, and the two optional tax amounts default to "0". The date is stored without
 * quotes and has no "null" marker, and DebitoCredito keeps just one character. No check links the
 * amounts to each other.
 */
using System;
using System.Globalization;

namespace Obj_VentasCC
{
    public class Obj_Nota
    {
        private string COD_NOTA;
        private string NUMERO_NOTA;
        private string NETO;
        private string IVA;
        private string OTROS_IMPUESTOS;
        private string OTROS_IMPUESTOS_RECUPERABLES;
        private string TOTAL;
        private string FECHA_NOTA;
        private string OBSERVACION;
        private string DEBITO_CREDITO;
        private string DESCRIPCION;
        private string CANTIDAD;
        private string PRECIO_UNITARIO;
        /// <summary>
        /// The three bool flags are stored as given, with no validation.
        /// </summary>
        private bool NOTA_ELECTRONICA;
        private bool EXENTA;
        private bool VIGENTE;

        //Validaciones
        #region Validaciones
        public string CodNota
        {
            get
            {
                return this.COD_NOTA;
            }
            set
            {
                // CodNota runs the same checks as the quote code: empty text is refused, "null" is
                // kept, more than ten characters is refused, and the text is then parsed as a long
                // because ten digits can pass int's maximum.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código de la nota no debe estar vacío");
                }
                if (value.Equals("null"))
                {
                    this.COD_NOTA = "null";
                    return;
                }
                if (value.Length > 10)
                {
                    throw new S_Excepcion("E", "El código de la nota no puede tener más de 10 dígitos");
                }
                else
                {
                    try
                    {
                        long i = long.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El código de la nota no debe ser menor que cero");
                        }
                        else
                        {
                            this.COD_NOTA = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El código de la nota debe ser numérico");
                    }
                }
            }
        }
        public string NumeroNota
        {
            get
            {
                return this.NUMERO_NOTA;
            }
            set
            {
                // NumeroNota has no length check, so int.Parse alone bounds the value. Text above
                // 2147483647 overflows and is reported as not numeric.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El número de la nota no debe estar vacío");
                }
                if (value.Equals("null"))
                {
                    this.NUMERO_NOTA = "null";
                    return;
                }
                else
                {
                    try
                    {
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El número de la nota no debe ser menor que cero");
                        }
                        else
                        {
                            // The number is stored rather than the typed text, so "0015" is kept
                            // as "15".
                            this.NUMERO_NOTA = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El número de la nota debe ser numérico");
                    }
                }
            }
        }
        public bool Electronica
        {
            get
            {
                return this.NOTA_ELECTRONICA;
            }
            set
            {
                this.NOTA_ELECTRONICA = value;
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
                    throw new S_Excepcion("E", "El valor neto no debe estar vacío");
                }
                else
                {
                    try
                    {
                        // Only whole amounts are accepted: "100,5" or "100.5" fails int.Parse and
                        // is reported as not numeric.
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "El valor neto no debe ser menor que cero");
                        }
                        else
                        {
                            this.NETO = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El valor neto debe ser numérico");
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
                // Iva is parsed like Neto and checked only on its own, never against Neto or
                // Total.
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
                // An empty value stores "0" instead of the "null" marker that Obj_Cotizacion uses,
                // so once set this field always holds a number.
                if (value.Equals(""))
                {
                    this.OTROS_IMPUESTOS = "0";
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
        public string OtrosImpuestosRecuperables
        {
            get
            {
                return this.OTROS_IMPUESTOS_RECUPERABLES;
            }
            set
            {
                // OtrosImpuestosRecuperables follows the same rule as OtrosImpuestos: empty gives
                // "0", negatives are refused, and text that is not a whole number is reported as
                // not numeric.
                if (value.Equals(""))
                {
                    this.OTROS_IMPUESTOS_RECUPERABLES = "0";
                    return;
                }
                else
                {
                    try
                    {
                        int i = int.Parse(value);
                        if (i < 0)
                        {
                            throw new S_Excepcion("E", "Otros Impuestos Recuperables no debe ser menor que cero");
                        }
                        else
                        {
                            this.OTROS_IMPUESTOS_RECUPERABLES = i.ToString();
                        }
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "Otros Impuestos Recuperables debe ser numérico");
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
                // Total is required, whole and non-negative. Nothing compares it with the other
                // amounts.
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
        public string Fecha
        {
            get
            {
                return this.FECHA_NOTA;
            }
            set
            {
                // Unlike Obj_Cotizacion.Fecha, there is no "null" marker and no surrounding
                // quotes, so the text "null" reaches ParseExact and is refused.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La fecha de la nota no puede estar vacía");
                }
                if (value.Length > 10)
                {
                    throw new S_Excepcion("E", "La fecha de la nota debe tener 8 carácteres en formato dd-mm-aaaa");
                }
                else
                {
                    try
                    {
                        // The date is parsed and formatted with the current culture, so the stored
                        // short date follows the machine's date settings rather than dd-mm-aaaa.
                        this.FECHA_NOTA = DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString();
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de la nota debe estar en formato dd-mm-aaaa");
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
                // Observacion is optional and limited to 200 raw characters.
                if (value.Equals(""))
                {
                    this.OBSERVACION = "null";
                    return;
                }
                else
                {
                    if (value.Length > 200)
                    {
                        throw new S_Excepcion("E", "La observación no debe tener más de 200 carácteres");
                    }
                    else
                    {
                        this.OBSERVACION = value.Replace("'", "''").Trim();
                    }
                }
            }
        }
        public string DebitoCredito
        {
            get
            {
                return this.DEBITO_CREDITO;
            }
            set
            {
                // Whitespace-only text is refused here because of the Trim, unlike the plain empty
                // checks in the other setters.
                if (value.Trim().Equals(""))
                {
                    throw new S_Excepcion("E", "Debe indicar si la nota es de débito o crédito.");
                }
                else
                {
                    // Only the first character after trimming is kept, and which character it is
                    // goes unchecked: "Debito" is stored as "D", and "credito" as "c" since case
                    // is kept.
                    this.DEBITO_CREDITO = value.Replace("'", "''").Trim().Substring(0, 1);
                }
            }
        }
        public bool Exenta
        {
            get
            {
                return this.EXENTA;
            }
            set
            {
                this.EXENTA = value;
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
                    throw new S_Excepcion("E", "Debe indicar una descripción para el detalle de la nota.");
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
                // Replacing dots first lets either mark act as the decimal mark, so "3.5" and
                // "3,5" give the same result.
                value = value.Replace(".", ",");
                if (value == null | value.Equals(""))
                {
                    throw new S_Excepcion("E", "La cantidad no puede estar vacía");
                }
                else
                {
                    // At most 8 digits may come before the comma and 2 after it: "1,234" is
                    // refused for its three decimals.
                    if (value.Contains(",") && value.Substring(0, value.IndexOf(",")).Length > 8)
                    {
                        throw new S_Excepcion("E", "La cantidad no puede tener más de 8 enteros");
                    }
                    if (value.Contains(",") && value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1).Length > 2)
                    {
                        throw new S_Excepcion("E", "La cantidad no puede tener más de 2 decimales");
                    }
                    // Without a comma, the whole text is the integer part and may be 8
                    // characters.
                    if (!value.Contains(",") && value.Length > 8)
                    {
                        throw new S_Excepcion("E", "La cantidad es muy larga\nFormato: 00000000,00");
                    }
                    try
                    {
                        // decimal.Parse reads the comma as the decimal mark whatever the current
                        // culture. The result is stored with a dot. For example, "12.5" becomes
                        // "12,5", parses as 12.5, and is stored as "12.5".
                        this.CANTIDAD = decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        // Only FormatException is mapped, because the length limits keep the value
                        // within decimal's range.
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
                // PrecioUnitario uses the same rules as Cantidad: dots become commas, and at most
                // 8 integer digits and 2 decimals are allowed.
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
                        // The value is parsed with es-CL and stored with a dot, keeping the typed
                        // scale: "7,50" is stored as "7.50".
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
    }
}
