/*
 * Holds named material constants (elastic modulus, Poisson ratio, weight density) in settable
 * properties; Beton passes its arguments to the base constructor and adds nothing of its own.
 */
namespace IK.Materials
{
    public class Material
    {
        public Material(string name, double elastMod, double poissonRat, double weightDens)
        {
            Name = name;
            ElastMod = elastMod;
            PoissonRat = poissonRat;
            WeightDens = weightDens;
        }

        /// <summary>
        /// The parameterless constructor fills fixed test values through the main constructor.
        /// </summary>
        public Material()
            : this("Testmaterial", 2.1e8, 0.5, 25000)
        { }

        public string Name { get; set; }
        public double ElastMod { get; set; }
        public double PoissonRat { get; set; }
        public double WeightDens { get; set; }
    }

    public class Beton : Material
    {

        public Beton(string name, double elastMod, double poissonRat, double weightDens)
            : base(name, elastMod, poissonRat, weightDens)
        {}
    }
}
