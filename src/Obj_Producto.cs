/*
 * Holds a product with its format, size, weights, prices, tax and an optional supply code, all as
 * checked strings; each setter throws S_Excepcion with a Spanish message on rejected input. Codes
 * are parsed as int and rewritten without leading zeros. Decimal measures and prices accept a
 * comma or dot decimal mark and are stored with a dot. Descriptive text has its quotes doubled and
 * is trimmed. Optional values turn empty input into the literal "null", or "0" for the tax, while
 * required ones throw. Setters are independent, so properties can be assigned in any order.
 */
using System;
using System.Globalization;

namespace Obj_VentasCC
{    
    public class Obj_Producto
    {
        #region Atributos
        string COD_PRODUCTO;
        string DESCRIPCION;
        string PRECIO_LISTA_RACION;
        string COD_FORMATO;
        string FORMATO;
        string TAMANO;
        string UNIDAD_MEDIDA;
        string PESO_VOLUMETRICO;
        string PRECIO_LISTA;
        string IMPUESTO;
        string PESO_BRUTO;
        string COD_INSUMO;
        bool VIGENTE;
        #endregion

        #region Propiedades
        /// <summary>
        /// Empty input throws and the literal "null" is kept. Up to 8 characters are parsed as int,
        /// and 99999999 fits in an int, so a length-valid code cannot overflow.
        /// </summary>
        public String CodProducto
        {
            get
            {
                return COD_PRODUCTO;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código del producto no debe estar vacío");
                }
                else if (value.Equals("null"))
                {
                    COD_PRODUCTO = "null";
                    return;
                }
                else if (value.Length > 8)
                {
                    throw new S_Excepcion("E", "El código del producto no puede tener más de 8 dígitos");
                }
                else
                {
                    try
                    {
                        int auxiliar = int.Parse(value);

                        // A negative code throws S_Excepcion inside the try. The catch filter lets
                        // it pass unchanged instead of replacing it with the numeric message.
                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El código del producto no debe ser menor que cero");
                        }

                        COD_PRODUCTO = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El código del producto debe ser numérico");
                    }
                    
                }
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
                // The description is required and limited to 50 characters, counted before
                // trimming and quote doubling.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La descripción no debe estar vacía");
                }
                else if (value.Length > 50)
                {
                    throw new S_Excepcion("E", "La descripción no puede tener más de 50 carácteres");
                }
                else
                {
                    DESCRIPCION = value.Replace("'", "''").Trim();
                }
            }
        }


        /// <summary>
        /// Unlike PrecioLista, the ration price is optional. Empty input stores "null" and returns
        /// before any numeric check.
        /// </summary>
        public String PrecioListaRacion
        {
            get
            {
                return PRECIO_LISTA_RACION;
            }
            set
            {
                // Every dot becomes a comma, so either mark works as the decimal separator; after
                // this, the checks count characters around the first comma.
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    PRECIO_LISTA_RACION = "null";
                    return;
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "El precio lista ración no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 2)
                {
                    throw new S_Excepcion("E", "El precio lista ración no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 8)
                {
                    throw new S_Excepcion("E", "El precio lista ración es muy largo\nFormato: 00000000,00");
                }
                else
                {
                    try
                    {
                        // Example: "3.5" becomes "3,5", parses under es-CL as 3.5 and is stored as
                        // "3.5", whichever decimal mark the current culture prints.
                        PRECIO_LISTA_RACION = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El precio lista ración debe ser numérico");
                    }
                }
            }
        }

        /// <summary>
        /// The tax allows at most 3 integer and 2 decimal characters, so "19" and "19,5" pass and
        /// "1000" fails the no-comma length check. Empty input stores "0" rather than "null".
        /// </summary>
        public String Impuesto
        {
            get
            {
                return IMPUESTO;
            }
            set
            {
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    IMPUESTO = "0";
                    return;
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 3)
                {
                    throw new S_Excepcion("E", "El impuesto no puede tener más de 3 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 2)
                {
                    throw new S_Excepcion("E", "El impuesto no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 3)
                {
                    throw new S_Excepcion("E", "El impuesto es muy largo\nFormato: 000,00");
                }
                else
                {
                    try
                    {
                        // Decimal.Parse reads the comma as the decimal mark whatever the current
                        // culture, and the comma in the output is replaced with a dot for storage.
                        IMPUESTO = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El impuesto debe ser numérico");
                    }
                }
            }
        }

        public String CodFormato
        {
            get
            {
                return COD_FORMATO;
            }
            set
            {
                // Same rules as CodProducto. The code is required, and only the literal "null"
                // marks it as absent.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código del producto formato no debe estar vacío");
                }
                else if (value.Equals("null"))
                {
                    COD_FORMATO = "null";
                    return;
                }
                else if (value.Length > 8)
                {
                    throw new S_Excepcion("E", "El código del producto formato no puede tener más de 8 dígitos");
                }
                else
                {
                    try
                    {
                        int auxiliar = int.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El código del producto formato no debe ser menor que cero");
                        }

                        COD_FORMATO = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El código del producto formato debe ser numérico");
                    }
                    
                }
            }
        }

        public String Formato
        {
            get
            {
                return FORMATO;
            }
            set
            {
                // The format description is required, limited to 50 characters, and stored with
                // quotes doubled and trimmed.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La descripción del formato no debe estar vacía");
                }
                else if (value.Length > 50)
                {
                    throw new S_Excepcion("E", "La descripción del formato no puede tener más de 50 carácteres");
                }
                else
                {
                    FORMATO = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Tamano
        {
            get
            {
                return TAMANO;
            }
            set
            {
                // Tamano is optional with 8 integer and 2 decimal characters. Empty input stores
                // "null" and returns before the numeric checks.
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    TAMANO = "null";
                    return;
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "El tamaño no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 2)
                {
                    throw new S_Excepcion("E", "El tamaño no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 8)
                {
                    throw new S_Excepcion("E", "El tamaño es muy largo\nFormato: 00000000,00");
                }
                else
                {
                    try
                    {
                        TAMANO = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El tamaño debe ser numérico");
                    }
                }
            }
        }

        public String UnidadMedida
        {
            get
            {
                return UNIDAD_MEDIDA;
            }
            set
            {
                // The unit of measure is required text up to 50 characters, with no check against
                // a list of units.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "La unidad de medida del formato no debe estar vacía");
                }
                else if (value.Length > 50)
                {
                    throw new S_Excepcion("E", "La unidad de medida del formato no puede tener más de 50 carácteres");
                }
                else
                {
                    UNIDAD_MEDIDA = value.Replace("'", "''").Trim();
                }
            }
        }

        public String PesoVolumetrico
        {
            get
            {
                return PESO_VOLUMETRICO;
            }
            set
            {
                // These limits are tighter than for the other measures: up to 6 integer characters
                // and 1 decimal. "123456,7" passes, while "12,34" fails the decimals check.
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    PESO_VOLUMETRICO = "null";
                    return;
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 6)
                {
                    throw new S_Excepcion("E", "El peso volumetrico no puede tener más de 6 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 1)
                {
                    throw new S_Excepcion("E", "El peso volumetrico no puede tener más de 1 decimal");
                }
                else if (!value.Contains(",") && value.Length > 6)
                {
                    throw new S_Excepcion("E", "El peso volumetrico es muy largo\nFormato: 000000,0");
                }
                else
                {
                    try
                    {
                        PESO_VOLUMETRICO = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El peso volumetrico debe ser numérico");
                    }
                }
            }
        }

        public String PesoBruto
        {
            get
            {
                return PESO_BRUTO;
            }
            set
            {
                // Gross weight is required. It uses the same 8 integer and 2 decimal limits as the
                // prices and is stored with a dot.
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    throw new S_Excepcion("E", "El peso bruto del producto no puede estar vacío");
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "El peso bruto no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 2)
                {
                    throw new S_Excepcion("E", "El peso bruto no puede tener más de 2 decimales");
                }
                else if (!value.Contains(",") && value.Length > 8)
                {
                    throw new S_Excepcion("E", "El peso bruto es muy largo\nFormato: 00000000,00");
                }
                else
                {
                    try
                    {
                        PESO_BRUTO = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El peso bruto debe ser numérico");
                    }
                }
            }
        }

        public String PrecioLista
        {
            get
            {
                return PRECIO_LISTA;
            }
            set
            {
                // The list price is required, unlike PrecioListaRacion. Example: "990,5" is stored
                // as "990.5".
                value = value.Replace(".", ",");
                if ((value == null) | value.Equals(""))
                {
                    throw new S_Excepcion("E", "El precio de lista no puede estar vacío");
                }
                else if (value.Contains(",") && (value.Substring(0, value.IndexOf(","))).Length > 8)
                {
                    throw new S_Excepcion("E", "El precio lista no puede tener más de 8 enteros");
                }
                else if (value.Contains(",") && (value.Substring(value.IndexOf(",") + 1, value.Length - value.IndexOf(",") - 1)).Length > 2)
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
                        PRECIO_LISTA = Decimal.Parse(value, CultureInfo.GetCultureInfo("es-CL")).ToString().Replace(",", ".");
                    }
                    catch (FormatException)
                    {
                        throw new S_Excepcion("E", "El precio lista debe ser numérico");
                    }
                }
            }
        }

        public String CodInsumo
        {
            get
            {
                return COD_INSUMO;
            }
            set
            {
                // This is the only code here where empty input is allowed. Both "" and "null"
                // store the literal "null", so a product can have no supply code.
                if (value.Equals(""))
                {
                    COD_INSUMO = "null";
                    return;
                }
                else if (value.Equals("null"))
                {
                    COD_INSUMO = "null";
                    return;
                }
                else if (value.Length > 8)
                {
                    throw new S_Excepcion("E", "El código del insumo no puede tener más de 8 dígitos");
                }
                else
                {
                    try
                    {
                        // Parsing drops leading zeros, so "00042" is stored as "42". The
                        // 8-character limit also counts any surrounding spaces.
                        int auxiliar = int.Parse(value);

                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El código del insumo no debe ser menor que cero");
                        }

                        COD_INSUMO = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        throw new S_Excepcion("E", "El código del insumo debe ser numérico");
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

        #endregion

        #region Constructores
        /// <summary>
        /// Fields start as null and false, so a string property read before its setter runs returns
        /// null rather than "null" or "0".
        /// </summary>
        public Obj_Producto() { } 
        #endregion
    }
}
