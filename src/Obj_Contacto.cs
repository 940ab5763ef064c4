/*
 * Holds one contact's data as strings and checks each value as it is assigned, throwing
 * S_Excepcion with a Spanish message when a value is rejected. Setters normalize what they keep.
 * The numeric code is reparsed, which drops leading zeros. Free text has each single quote doubled
 * and is trimmed. An empty optional field is stored as the literal text "null". No setter reads
 * another field, so properties can be assigned in any order.
 */
using System;

namespace Obj_VentasCC
{
    public class Obj_Contacto
    {
        #region Atributos

        String COD_CONTACTO; 
        String NOMBRE_CONTACTO;
        String DIRECCION;
        String COMUNA;
        String TELEFONO1;
        String TELEFONO2;
        String FAX;
        String EMAIL;
        bool VIGENTE;
        #endregion

        #region Propiedades
        /// <summary>
        /// Empty input is rejected, but the literal text "null" is accepted and kept as is, so a
        /// caller can mark the code as absent.
        /// </summary>
        public String CodContacto
        {
            get
            {
                return COD_CONTACTO;
            }
            set
            {
                // Equals is called on value itself, so assigning a null reference throws
                // NullReferenceException rather than S_Excepcion.
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El código del contacto no debe estar vacío");
                }
                else if (value.Equals("null"))
                {
                    COD_CONTACTO = "null";
                }
                else if (value.Length > 6)
                {
                    throw new S_Excepcion("E", "El código del contacto no puede tener más de 6 dígitos");
                }
                else
                {
                    try
                    {
                        // int.Parse also accepts surrounding spaces and a leading sign, so " 42"
                        // is stored as "42" and "007" as "7".
                        int auxiliar = int.Parse(value);

                        // A negative value such as "-5" parses and is rejected here; the catch
                        // filter below excludes S_Excepcion, so this message is not replaced by
                        // the numeric one.
                        if (auxiliar < 0)
                        {
                            throw new S_Excepcion("E", "El código del contacto no debe ser menor que cero");
                        }

                        COD_CONTACTO = auxiliar.ToString();
                    }
                    catch (Exception ex) when (!(ex is S_Excepcion))
                    {
                        // Any other parse failure, such as "12a", ends here with the numeric
                        // message.
                        throw new S_Excepcion("E", "El código del contacto debe ser numérico");
                    }
                    
                }
            }
        }

        public String NombreContacto
        {
            get
            {
                return NOMBRE_CONTACTO;
            }
            set
            {
                if (value.Equals(""))
                {
                    throw new S_Excepcion("E", "El nombre del contacto no debe estar vacío");
                }
                else if (value.Length > 100)
                {
                    throw new S_Excepcion("E", "El nombre del contacto no puede tener más de 100 carácteres");
                }
                else
                {
                    // The 100-character limit is checked on the raw text, before quote doubling
                    // and trimming, so "ab'c" is stored as "ab''c" and the stored length can
                    // differ from the checked one.
                    NOMBRE_CONTACTO = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Direccion
        {
            get
            {
                return DIRECCION;
            }
            set
            {
                if (value.Equals(""))
                {
                    // Unlike the name, the address is optional and empty input becomes the literal
                    // "null". Whitespace-only input is not empty, so "  " passes and is trimmed to
                    // an empty string.
                    DIRECCION = "null";
                }
                else if (value.Length > 100)
                {
                    throw new S_Excepcion("E", "La dirección del contacto no puede tener más de 100 carácteres");
                }
                else
                {
                    DIRECCION = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Comuna
        {
            get
            {
                return COMUNA;
            }
            set
            {
                if (value.Equals(""))
                {
                    COMUNA = "null";
                }
                else if (value.Length > 50)
                {
                    throw new S_Excepcion("E", "La comuna del contacto no debe tener más de 50 carácteres");
                }
                else
                {
                    COMUNA = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Telefono1
        {
            get
            {
                return TELEFONO1;
            }
            // Telefono1, Telefono2 and Fax share this pattern with a 20-character limit. Nothing
            // checks that the text holds digits.
            set
            {
                if (value.Equals(""))
                {
                    TELEFONO1 = "null";
                }
                else if (value.Length > 20)
                {
                    throw new S_Excepcion("E", "El teléfono1 del contacto no debe tener más de 20 carácteres");
                }
                else
                {
                    TELEFONO1 = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Telefono2
        {
            get
            {
                return TELEFONO2;
            }
            set
            {
                if (value.Equals(""))
                {
                    TELEFONO2 = "null";
                }
                else if (value.Length > 20)
                {
                    throw new S_Excepcion("E", "El teléfono2 del contacto no debe tener más de 20 carácteres");
                }
                else
                {
                    TELEFONO2 = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Fax
        {
            get
            {
                return FAX;
            }
            set
            {
                if (value.Equals(""))
                {
                    FAX = "null";
                }
                else if (value.Length > 20)
                {
                    throw new S_Excepcion("E", "El fax del contacto no debe tener más de 20 carácteres");
                }
                else
                {
                    FAX = value.Replace("'", "''").Trim();
                }
            }
        }

        public String Email
        {
            get
            {
                return EMAIL;
            }
            set
            {
                if (value.Equals(""))
                {
                    EMAIL = "null";
                }
                else if (value.Length > 100)
                {
                    throw new S_Excepcion("E", "El email del contacto no debe tener más de 100 carácteres");
                }
                else
                {
                    EMAIL = value.Replace("'", "''").Trim();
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
        /// Fields start as null and false, so any string property read before its setter runs
        /// returns null, not the text "null".
        /// </summary>
        public Obj_Contacto() { }
        #endregion
    }
}
