/*
 * Checks the model export plugin on its own, without the editor: a two-triangle ModelInformation
 * is built in memory, passed to DefaultModelPlugin.SaveModelFile, and the written XML is read back
 * with LINQ to XML. The first test runs the save under a culture whose decimal separator is a
 * comma and expects every number with a period and two decimals. The second expects a save into a
 * folder that does not exist to throw and to create nothing.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Extension.Model;
using Xunit;

namespace _3DMapEditor.Tests
{
    public class DefaultModelPluginTests
    {
        /// <summary>
        /// The two triangles differ on purpose: the first has a texture path with a folder and the
        /// second has a null texture. The four material colours use distinct numbers, so a field
        /// written in the wrong place would fail its own assert.
        /// </summary>
        private static ModelInformation SmallModel()
        {
            Vector3 up = new Vector3(0, 1, 0);
            return new ModelInformation
            {
                ModelNo = 7,
                ModelName = "wall",
                Textures = new[] { "tex\\stone.png", null },
                Vertexs = new[]
                {
                    new[] { new Vertex(new Vector3(1.5f, 2, 3), up, 0, 1), new Vertex(new Vector3(0, 0, 0), up, 1, 0), new Vertex(new Vector3(-1, 0, 0), up, 1, 1) },
                    new[] { new Vertex(new Vector3(0, 0, 1), up, 0, 0), new Vertex(new Vector3(1, 0, 1), up, 1, 0), new Vertex(new Vector3(1, 0, 0), up, 1, 1) },
                },
                Material = new Material
                {
                    Ambient = new Color(255, 10, 20, 30),
                    Diffuse = new Color(128, 1, 2, 3),
                    Emissive = new Color(0, 4, 5, 6),
                    Specular = new Color(255, 7, 8, 9),
                },
            };
        }

        [Fact]
        public void SaveModelFileWritesOneXmlWithTrianglesTextureAndMaterial()
        {
            // The "N" Guid format is 32 hex digits without hyphens, which gives each run its own
            // folder.
            string folder = Path.Combine(Path.GetTempPath(), "dmp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);

            // A culture whose decimal separator is a comma.
            System.Globalization.CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE, a culture-dependent format would write 1.5 as "1,50". That would merge
            // with the commas that separate the components and break the assert on
            // "1.50,2.00,3.00".
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                new DefaultModelPlugin.DefaultModelPlugin().SaveModelFile(folder, SmallModel());
            }
            finally
            {
                // Restored in finally, so a failing save cannot leave the comma culture on this
                // thread for later tests.
                Thread.CurrentThread.CurrentCulture = culture;
            }

            // The file is named after ModelName, so "wall" becomes wall.xml.
            XElement model = XElement.Load(Path.Combine(folder, "wall.xml"));
            Assert.Equal("7", (string)model.Attribute("no"));
            XElement[] triangles = model.Element("triangles").Elements("triangle").ToArray();
            Assert.Equal(2, triangles.Length);
            XElement vertex = triangles[0].Element("vertexs").Elements("vertex").First();
            Assert.Equal("1.50,2.00,3.00", (string)vertex.Element("position"));
            Assert.Equal("0.00,1.00,0.00", (string)vertex.Element("normal"));
            Assert.Equal("0.00", (string)vertex.Element("U"));
            Assert.Equal("1.00", (string)vertex.Element("V"));
            // Only the file name is kept, so "tex\\stone.png" is written as "stone.png".
            Assert.Equal("stone.png", (string)triangles[0].Element("texture"));
            // A null texture produces no texture element at all, not an empty one.
            Assert.Null(triangles[1].Element("texture"));
            XElement material = model.Element("material");
            // Each colour is written as its four numbers in constructor order, each followed by a
            // comma. Color(255, 10, 20, 30) therefore becomes "255,10,20,30,".
            Assert.Equal("255,10,20,30,", (string)material.Element("ambient"));
            Assert.Equal("128,1,2,3,", (string)material.Element("diffuse"));
            Assert.Equal("0,4,5,6,", (string)material.Element("emissive"));
            Assert.Equal("255,7,8,9,", (string)material.Element("specular"));
        }

        [Fact]
        public void SaveModelFileIntoAMissingFolderThrowsAndLeavesNoFile()
        {
            string folder = Path.Combine(Path.GetTempPath(), "dmp" + Guid.NewGuid().ToString("N"));

            // ThrowsAny also accepts IOException subclasses such as DirectoryNotFoundException.
            Assert.ThrowsAny<IOException>(() => new DefaultModelPlugin.DefaultModelPlugin().SaveModelFile(folder, SmallModel()));

            // The save must not create the missing folder on its way to failing.
            Assert.False(Directory.Exists(folder));
            Assert.False(File.Exists(folder + "\\wall.xml"));
        }
    }
}
