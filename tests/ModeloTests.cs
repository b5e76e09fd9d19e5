/*
 * Checks model types from Agenda.Modelo directly, with no server. It covers how ProcedimentoFiltro
 * turns a TipoProcedimento into text and fixes ConvenioId, which filters validar rejects, enum
 * descriptions and name matching, and the bounded substring extension.
 */
using Agenda.Modelo;
using System;
using Xunit;

namespace Agenda.Tests
{
    public class ModeloTests
    {
        /// <summary>
        /// The rows cover a plain type, a type with an underscore, and a value outside the enum;
        /// the last maps to an empty string and still passes validar.
        /// </summary>
        [Theory]
        [InlineData(TipoProcedimento.EXAME, "EXAMES")]
        [InlineData(TipoProcedimento.COLETA_DOMICILIAR, "COLETA DOMICILIAR")]
        [InlineData((TipoProcedimento)99, "")]
        public void ProcedimentoFiltroTraduzTipoEFixaConvenio(TipoProcedimento tipo, string esperado)
        {
            var filtro = new ProcedimentoFiltro(tipo);

            Assert.Equal(esperado, filtro.TipoProcedimento);
            Assert.Equal("999", filtro.ConvenioId);
            filtro.validar();
        }

        [Fact]
        public void ProcedimentoFiltroExigeConvenioCurto()
        {
            // A default filter throws, and so does ConvenioId "1234", while the three-character
            // "999" above passes.
            Assert.Throws<Exception>(() => new ProcedimentoFiltro().validar());
            Assert.Throws<Exception>(() => new ProcedimentoFiltro { ConvenioId = "1234" }.validar());
        }

        [Fact]
        public void TipoEnumDescreveEValidaNomes()
        {
            Assert.Equal("Coleta Domiciliar", TipoEnum.TipoProcedimentoEnum.ColetaDomiciliar.ToDescriptionString());
            // Surrounding spaces do not stop a name from matching.
            Assert.True(TipoEnum.IsValidEnum(TipoEnum.TipoProcedimentoEnum.Exame, " terapia "));
            Assert.False(TipoEnum.IsValidEnum(TipoEnum.TipoProcedimentoEnum.Exame, "cirurgia"));
        }

        [Fact]
        public void SubstringOutOfBoundCortaSoOQuePassa()
        {
            Assert.Equal("abc", "abcdef".SubstringOutOfBound(0, 3));
            // A length past the end of the string returns what is there instead of throwing, and
            // null stays null.
            Assert.Equal("ab", "ab".SubstringOutOfBound(0, 3));
            Assert.Null(((string)null).SubstringOutOfBound(0, 3));
        }

        [Fact]
        public void AgendaFiltroRecusaInicioNoPassado()
        {
            // Yesterday as DataIni is enough to throw, even with an empty procedure list.
            var filtro = new AgendaFiltro { DataIni = DateTime.Today.AddDays(-1), ListaProcedimento = new() };

            Assert.Throws<Exception>(() => filtro.validar());
        }
    }
}
