// Replacement for the one member of System.Windows.Forms.DataVisualization that pwrGAMMA uses:
// Mono's Chart leaves DataManipulator null. It computes the gamma function for real.
using System;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : IDisposable
    {
        public DataManipulator DataManipulator { get; } = new DataManipulator();

        public void Dispose() { }
    }

    public class DataManipulator
    {
        public StatisticFormula Statistics { get; } = new StatisticFormula();
    }

    public class StatisticFormula
    {
        private static readonly double[] Lanczos =
        {
            0.99999999999980993, 676.5203681218851, -1259.1392167224028, 771.32342877765313,
            -176.61502916214059, 12.507343278686905, -0.13857109526572012,
            9.9843695780195716e-6, 1.5056327351493116e-7
        };

        // Lanczos approximation (g = 7), with the reflection formula below 1/2.
        // 0 and the negative whole numbers are poles, where gamma has no value.
        public double GammaFunction(double value)
        {
            if (value <= 0 && value == Math.Floor(value))
            {
                throw new ArgumentException("The gamma function has no value at 0 and the negative whole numbers.");
            }
            if (value < 0.5)
            {
                return Math.PI / (Math.Sin(Math.PI * value) * GammaFunction(1 - value));
            }
            value -= 1;
            double sum = Lanczos[0];
            for (int i = 1; i < Lanczos.Length; i++)
            {
                sum += Lanczos[i] / (value + i);
            }
            double t = value + 7.5;
            return Math.Sqrt(2 * Math.PI) * Math.Pow(t, value + 0.5) * Math.Exp(-t) * sum;
        }
    }
}
