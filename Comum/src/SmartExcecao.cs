using System;

namespace Comum
{
    /// <summary>
    /// Business error with a code; Data carries "codigo" and "mensagem", which the controllers
    /// return as the body of a 400.
    /// </summary>
    public class SmartExcecao : Exception
    {
        public SmartExcecao(string codigo, string mensagem) : base(mensagem)
        {
            Data["codigo"] = codigo;
            Data["mensagem"] = mensagem;
        }
    }
}
