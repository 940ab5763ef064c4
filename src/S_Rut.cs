namespace Util
{
    /// <summary>
    /// Checks a Chilean RUT by the modulo 11 rule. The text is the number followed by its check
    /// digit, with no dots or dash.
    /// </summary>
    class S_Rut
    {
        #region Métodos
        public bool Validar(string rut)
        {
            if (rut == null || rut.Length < 2)
            {
                return false;
            }
            string numero = rut.Substring(0, rut.Length - 1);
            int suma = 0;
            int factor = 2;
            for (int i = numero.Length - 1; i >= 0; i--)
            {
                if (numero[i] < '0' || numero[i] > '9')
                {
                    return false;
                }
                suma += (numero[i] - '0') * factor;
                factor = factor == 7 ? 2 : factor + 1;
            }
            int resto = 11 - suma % 11;
            string dv = resto == 11 ? "0" : resto == 10 ? "K" : resto.ToString();
            return rut.Substring(rut.Length - 1).Equals(dv);
        }
        #endregion
    }
}
