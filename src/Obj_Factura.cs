/*
 * Holds an invoice's header amounts, dates and text, plus the description, quantity and prices of
 * one detail line, all as checked strings; each setter throws S_Excepcion with a Spanish message
 * on rejected input. Integer amounts are parsed as Int64 and rewritten in plain form. Decimal
 * quantities and prices are read with a comma as decimal mark and stored with a dot. Dates are
 * wrapped in single quotes, and text has its quotes doubled and is trimmed. Optional fields turn
 * empty input into "null", or "0" for the other-tax amounts. No setter reads another field, so
 * amounts are never checked against each other.
 */
using System;
using System.Globalization;

namespace Obj_VentasCC
{
    public class Obj_Factura
    {

        #region Atributos
        String COD_FACTURA;
        String NUMERO_FACTURA;
        String FECHA;
        String NETO;
        String IVA;
        String OTROS_IMPUESTOS;
        String OTROS_IMPUESTOS_RECUPERABLES;
        String TOTAL; 
        String FECHA_IMPRESION;
        String OBSERVACION;
        String CONDICIONES_VENTA;
        String ORDEN_COMPRA;
        String DESCRIPCION;
        String CANTIDAD;
        String PRECIO_NETO;
        String PRECIO_LISTA;
        bool ELECTRONICA;
        bool EXENTA;
        bool VIGENTE;
         #endregion

        #region Propiedades

        /// <summary>
        /// Empty input throws, the literal "null" is kept, and up to 18 characters are parsed as
        /// Int64. Eighteen digits stay below Int64.MaxValue, which has 19, so a length-valid code
        /// cannot overflow; "000123" is stored as "123".
        /// </summary>
        public String CodFactura
        {
            get
            {
                return COD_FACTURA;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código de la factura no debe estar vacío");
                }
                else if (value.Equals("null"))
                {
                    COD_FACTURA = "null";
                }
                else if (value.Length > 18)
                {
                    throw new S_Excepcion("E", "El código de la factura no puede tener más de 18 dígitos");
                }
                else
                {
                    try
                    {
                        Int64 auxiliar = Int64.Parse(value);

                        // A negative code throws S_Excepcion inside the try, and the catch filter
                        // lets it pass unchanged instead of replacing it with the numeric message.
                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El código de la factura no debe ser menor que cero");
                        }

                        COD_FACTURA = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El código de la factura debe ser numérico");
                    }
                    
                }
            }
        }

        /// <summary>
        /// The limit is 10 characters, yet parsing uses Int64 because a 10-digit number such as
        /// 9999999999 is beyond the range of int.
        /// </summary>
        public String NumeroFactura
        {
            get
            {
                return NUMERO_FACTURA;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El número de la factura no debe estar vacío");
                }
                else if (value.Equals("null"))
                {
                    NUMERO_FACTURA = "null";
                }
                else if (value.Length > 10)
                {
                    throw new S_Excepcion("E", "El número de la factura no puede tener más de 10 dígitos");
                }
                else
                {
                    try
                    {
                        Int64 auxiliar = Int64.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El número de la factura no debe ser menor que cero");
                        }

                        NUMERO_FACTURA = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El número de la factura debe ser numérico");
                    }
                }
            }
        }

        public bool Electronica
        {
            get
            {
                return ELECTRONICA;
            }
            set
            {
                ELECTRONICA = value;
            }
        }

        /// <summary>
        /// The date must match day-month-year with dashes and two-digit day and month. ParseExact
        /// with a null provider uses the current culture, and ToShortDateString writes the result
        /// in that culture's short form before it is wrapped in single quotes.
        /// </summary>
        public String Fecha
        {
            get
            {
                return FECHA;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La fecha de la factura no puede estar vacía");
                }
                else if (value.Equals("null"))
                {
                    FECHA = "null";
                }
                else if (value.Length > 10)
                {
                    throw new S_Excepcion("E", "La fecha de la factura debe tener 8 carácteres en formato dd-mm-aaaa");
                }
                else
                {
                    try
                    {
                        FECHA = "'" + DateTime.ParseExact(value, "dd-MM-yyyy", null).ToShortDateString() + "'";
                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de la factura debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        /// <summary>
        /// Neto has no length check, so a value too large for Int64 raises OverflowException, which
        /// the filtered catch turns into the "numérico y entero" message. A decimal such as "10.5"
        /// fails integer parsing and gets the same message.
        /// </summary>
        public String Neto
        {
            get
            {
                return NETO;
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
                        Int64 auxiliar = Int64.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El valor neto no debe ser menor que cero");
                        }
  
                        NETO = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El valor neto debe ser numérico y entero");
                    }
                }
            }
        }

        /// <summary>
        /// Iva and Total follow the same integer rules as Neto. No setter checks that Total equals
        /// Neto plus Iva and the other taxes.
        /// </summary>
        public String Iva
        {
            get
            {
                return IVA;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El IVA no puede estar vacío");
                }
                else
                {
                    try
                    {
                        Int64 auxiliar = Int64.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El IVA no puede ser menor que cero");
                        }

                        IVA = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El IVA debe ser numérico y entero");
                    }
                }
            }
        }

        public String OtrosImpuestos
        {
            get
            {
                return OTROS_IMPUESTOS;
            }
            set
            {
                // Empty input defaults to "0" rather than "null", so once set the field holds "0"
                // or a parsed non-negative integer.
                if (value.Equals(""))
                {
                    OTROS_IMPUESTOS = "0";
                }
                else
                {
                    try
                    {
                        Int64 auxiliar = Int64.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "Otros Impuestos no debe ser menor que cero");
                        }

                        OTROS_IMPUESTOS = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "Otros Impuestos debe ser numérico y entero");
                    }
                }
            }
        }

        public String OtrosImpuestosRecuperables
        {
            get
            {
                return OTROS_IMPUESTOS_RECUPERABLES;
            }
            set
            {
                // Same rules as OtrosImpuestos, with "0" as the default for empty input.
                if (value.Equals(""))
                {
                    OTROS_IMPUESTOS_RECUPERABLES = "0";
                }
                else
                {
                    try
                    {
                        Int64 auxiliar = Int64.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "Otros Impuestos Recuperables no debe ser menor que cero");
                        }

                        OTROS_IMPUESTOS_RECUPERABLES = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "Otros Impuestos Recuperables debe ser numérico y entero");
                    }
                }
            }
        }


        public String Total
        {
            get
            {
                return TOTAL;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El total no puede estar vacío");
                }
                else
                {
                    try
                    {
                        Int64 auxiliar = Int64.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El total no puede ser menor que cero");
                        }

                        TOTAL = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El total debe ser numérico y entero");
                    }
                }
            }
        }

        public bool Exenta
        {
            get
            {
                return EXENTA;
            }
            set
            {
                EXENTA = value;
            }
        }

        public String Observacion
        {
            get
            {
                return OBSERVACION;
            }
            set
            {
                // Observacion, CondicionesVenta and OrdenCompra are optional text. Empty input
                // becomes "null", text over the limit (200, 20 and 20 characters) throws, and
                // otherwise quotes are doubled and the text is trimmed.
                if (value.Equals(""))
                {
                    OBSERVACION = "null";
                }
                else if (value.Length > 200)
                {
                    throw new S_Excepcion("E", "La observación no debe tener más de 200 carácteres");
                }
                else
                {
                    OBSERVACION = value.Replace("'", "''").Trim();
                }
            }
        }

        public String CondicionesVenta
        {
            get
            {
                return CONDICIONES_VENTA;
            }
            set
            {
                if (value.Equals(""))
                {
                    CONDICIONES_VENTA = "null";
                }
                else if (value.Length > 20)
                {
                    throw new S_Excepcion("E", "Las condiciones de venta no deben tener más de 20 carácteres");
                }
                else
                {
                    CONDICIONES_VENTA = value.Replace("'", "''").Trim();
                }
            }
        }

        public String OrdenCompra
        {
            get
            {
                return ORDEN_COMPRA;
            }
            set
            {
                if (value.Equals(""))
                {
                    ORDEN_COMPRA = "null";
                }
                else if (value.Length > 20)
                {
                    throw new S_Excepcion("E", "La orden de compra no debe tener más de 20 carácteres");
                }
                else
                {
                    ORDEN_COMPRA = value.Replace("'", "''").Trim();
                }
            }
        }

        public String FechaImpresion
        {
            get
            {
                return FECHA_IMPRESION;
            }
            set
            {
                // Unlike Fecha, an empty print date is allowed and becomes "null".
                if (value.Equals(""))
                {
                    FECHA_IMPRESION = "null";
                }
                else if (value.Equals("null"))
                {
                    FECHA_IMPRESION = value;
                }
                else
                {
                    try
                    {
                        // DateTime.Parse accepts any form the current culture can read, not only
                        // dd-mm-aaaa. ToString keeps the time part, so the quoted result has a
                        // different layout from Fecha.
                        FECHA_IMPRESION = "'" + DateTime.Parse(value).ToString() + "'";

                    }
                    catch
                    {
                        throw new S_Excepcion("E", "La fecha de impresión de la factura debe estar en formato dd-mm-aaaa");
                    }
                }
            }
        }

        public bool Vigente
        {
            get
            {
                return VIGENTE;
            }
            set
            {
                VIGENTE = value;
            }
        }

        public String Descripcion
        {
            get
            {
                return DESCRIPCION;
            }
            set
            {
                // The detail description is required. Empty text throws, and the 100-character
                // limit is checked before trimming and quote doubling.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "Debe indicar una descripción para el detalle de la factura.");
                }
                else if (value.Length > 100)
                {
                    throw new S_Excepcion("E", "La descripción del detalle de la factura no debe tener más de 100 carácteres");
                }
                else
                {
                    DESCRIPCION = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Cantidad
        {
            get
            {
                return CANTIDAD;
            }
            set
            {
                // Every dot becomes a comma before any check, so "12.5" and "12,5" are both
                // accepted. A grouped value such as "1.234,5" becomes "1,234,5"; the part after
                // its first comma has 5 characters, so it fails the decimals check.
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    throw new S_Excepcion("E", "La cantidad no puede estar vacía");
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "La cantidad no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 2)
                {
                    throw new S_Excepcion("E", "La cantidad no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 8)
                {
                    throw new S_Excepcion("E", "La cantidad es muy larga\nFormato: 00000000,00");
                }
                else
                {
                    try
                    {
                        // Decimal.Parse reads the comma as the decimal separator whatever the
                        // current culture. The output's comma is swapped back to a dot for
                        // storage. For example, "12.50" becomes "12,50", which becomes "12.50".
                        CANTIDAD = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "La cantidad debe ser numérica");
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as Cantidad: a comma or dot decimal mark, up to 8 integer and 2 decimal
        /// characters, and storage with a dot.
        /// </summary>
        public String PrecioUnitarioNeto
        {
            get
            {
                return PRECIO_NETO;
            }
            set
            {
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    throw new S_Excepcion("E", "El precio unitario neto no puede estar vacío");
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "El precio unitario neto no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",")-1)).Length > 2)
                {
                    throw new S_Excepcion("E", "El precio unitario neto no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 8)
                {
                    throw new S_Excepcion("E", "El precio unitario neto es muy largo\nFormato: 00000000,00");
                }
                else
                {
                    try
                    {
                        // Example: "1500" has no comma, passes the 8-character check and is stored
                        // as "1500", while "0,999" fails earlier on its 3 decimals.
                        PRECIO_NETO = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",",".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El precio unitario neto debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// Required, with the same rules and limits as PrecioUnitarioNeto.
        /// </summary>
        public String PrecioLista
        {
            get
            {
                return PRECIO_LISTA;
            }
            set
            {
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    throw new S_Excepcion("E", "El precio lista no puede estar vacío");
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "El precio lista no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",")-1)).Length > 2)
                {
                    throw new S_Excepcion("E", "El precio lista no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 8)
                {
                    throw new S_Excepcion("E", "El precio lista es muy largo\nFormato: 00000000,00");
                }
                else
                {
                    try
                    {
                        PRECIO_LISTA = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",",".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El precio lista debe ser numérico");
                    }
                }
            }
        }

        #endregion

        #region Constructores
        /// <summary>
        /// Fields start as null and false, so a string property read before its setter runs returns
        /// null rather than "null" or "0".
        /// </summary>
        public Obj_Factura() { } 
        #endregion

    }
}
