/*
 * Checks eMailPlantilla's mask translation, its rewriting of img sources for the given prefix, and
 * its growing of the translation arrays in actTrans.
 */
using Xunit;

namespace eMailerService.Tests
{
    public class PlantillaTests
    {
        [Fact]
        public void MascaraTrans_TranslatesListedValuesAndFallsBackToTheValue()
        {
            var p = new eMailPlantilla();
            p.addMascara(1, "SEX", "SEXO", new[] { "M", "F" }, new[] { "Sr.", " " });

            Assert.Equal("Sr.", p.getMascaraTrans("SEXO", "M"));
            // F's translation is a single space, and the value itself comes back instead; X is not
            // listed, and CARGO has no mask, so each gives its own value.
            Assert.Equal("F", p.getMascaraTrans("SEXO", "F"));
            Assert.Equal("X", p.getMascaraTrans("SEXO", "X"));
            Assert.Equal("M", p.getMascaraTrans("CARGO", "M"));
        }

        [Fact]
        public void CambiaPathImg_ReplacesEveryLocalFolderAndLeavesHttpSources()
        {
            var p = new eMailPlantilla { plantillaCode = "<img src=\"img/a.gif\"><IMG SRC=\"C:\\Fotos\\b.jpg\"><img src=\"http://web/c.gif\"><img src=\"d.gif\">" };

            Assert.Equal("<img src=\"cid:a.gif\"><IMG SRC=\"cid:b.jpg\"><img src=\"http://web/c.gif\"><img src=\"cid:d.gif\">", p.cambiaPathImgPlantilla("cid:"));
        }

        [Fact]
        public void ActTrans_GrowsBothArraysSoEachValueKeepsItsPair()
        {
            var p = new eMailPlantilla();
            p.actTrans(0, 1, "F", "SEXO");
            Assert.Equal("F", p.getMascaraTrans("SEXO", "F"));

            p.actTrans(1, 2, "Sr.", "SEXO");
            Assert.Equal(new[] { "", "Sr." }, (string[])p.getTrans("SEXO")[2]);
        }
    }
}
