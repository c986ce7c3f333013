/*
 * Holds a colour as red, green and blue fractions from 0 to 1 and derives hue, saturation and
 * value from them. The max and min of the three are computed once, in the constructor.
 */
using System;
using System.Drawing;

namespace TORLATIX.Tools.Images
{
    public struct ColorF
    {
        private double r, g, b, max, min;

        public ColorF(Color c) :
            this(((double)c.R) / 255, ((double)c.G) / 255, ((double)c.B) / 255)
        {
        }

        public ColorF(double r, double g, double b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            max = Math.Max(Math.Max(r, g), b);
            min = Math.Min(Math.Min(r, g), b);
        }

        public double R { get { return r; } }
        public double G { get { return g; } }
        public double B { get { return b; } }

        /// <summary>
        /// Hue is in radians from 0 up to 2π, in sectors of π/3: pure red gives 0, green 2π/3 and
        /// blue 4π/3. (1, 0, 0.5) gives 2π - π/6, reached by adding part3 when red leads and blue
        /// exceeds green. Greys, where max equals min, get 0.
        /// </summary>
        public double H 
        { 
            get 
            {
                if ((max - min) > 0)
                {
                    if (max == r && g >= b)
                    {
                        return sector * (g - b) / (max - min);
                    }
                    if (max == r && g < b)
                    {
                        return sector * (g - b) / (max - min) + part3;
                    }
                    else if (max == g)
                    {
                        return sector * (b - r) / (max - min) + part1;
                    }
                    else
                    {
                        return sector * (r - g) / (max - min) + part2;
                    }
                }
                return 0;
            }
        }

        private const double sector = Math.PI / 3;
        private const double part1 = 2 * sector;
        private const double part2 = 2 * part1;
        private const double part3 = 2 * Math.PI;


        public double S 
        {
            get 
            {
                if (max > 0)
                {
                    // Example: (0.8, 0.4, 0.2) gives 1 - 0.2/0.8 = 0.75; black, with max 0, gives
                    // 0.
                    return 1 - min / max;
                }
                return 0;
            }
        }
        public double V { get { return max; } }
    }

}
