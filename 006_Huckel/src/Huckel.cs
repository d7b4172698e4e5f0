using System;
using System.Collections.Generic;
using CambridgeSoft.ChemOffice.COEA;

namespace Huckel
{
    // Extended Hueckel: Slater s, p and d orbitals with the parameters of EHParameter, overlaps in
    // each pair's local frame (LocOverlapRec) rotated into the molecule's, H_ii from the ionisation
    // potentials, H_ij = K S_ij (H_ii + H_jj) / 2, HC = SCE solved by Loewdin orthogonalisation and
    // Jacobi rotations, electrons filled two to an orbital, Mulliken charges.
    class Huckel
    {
        const double K = 1.75;
        const double AngstromsPerBohr = 0.52917721;

        // Published extended-Hueckel parameters (Hoffmann, Alvarez): ionisation potentials in eV,
        // Slater exponents; the d shells are double-zeta.
        static readonly EHParameter[] table = new EHParameter[]
        {
            new EHParameter(1, 1, 1, 0, 0, -13.6, 0, 0, 1.3, 0, 0, 0, 1, 0, 0, 0, 0, 0),
            new EHParameter(5, 3, 2, 2, 0, -15.2, -8.5, 0, 1.3, 1.3, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(6, 4, 2, 2, 0, -21.4, -11.4, 0, 1.625, 1.625, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(7, 5, 2, 2, 0, -26.0, -13.4, 0, 1.95, 1.95, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(8, 6, 2, 2, 0, -32.3, -14.8, 0, 2.275, 2.275, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(9, 7, 2, 2, 0, -40.0, -18.1, 0, 2.425, 2.425, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(14, 4, 3, 3, 0, -17.3, -9.2, 0, 1.383, 1.383, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(15, 5, 3, 3, 0, -18.6, -14.0, 0, 1.75, 1.3, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(16, 6, 3, 3, 0, -20.0, -13.3, 0, 2.122, 1.827, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(17, 7, 3, 3, 0, -26.3, -14.2, 0, 2.183, 1.733, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(26, 8, 4, 4, 3, -9.1, -5.32, -12.6, 1.9, 1.9, 5.35, 2.0, 1, 0, 1, 0, 0.5505, 0.626),
            new EHParameter(35, 7, 4, 4, 0, -22.07, -13.1, 0, 2.588, 2.131, 0, 0, 1, 0, 1, 0, 0, 0),
            new EHParameter(53, 7, 5, 5, 0, -18.0, -12.7, 0, 2.679, 2.322, 0, 0, 1, 0, 1, 0, 0, 0),
        };

        // The components of a shell: s; x, y, z; z2, xz, yz, x2-y2, xy. Their m about the bond and
        // whether they go as cos(m phi) (0) or sin(m phi) (1) there.
        static readonly int[][] mOf = { new[] { 0 }, new[] { 1, 1, 0 }, new[] { 0, 1, 1, 2, 2 } };
        static readonly int[][] phaseOf = { new[] { 0 }, new[] { 0, 1, 0 }, new[] { 0, 0, 1, 0, 1 } };

        // The d components as quadratic forms x^T B x, each with <B, B> = 1/2.
        static readonly double[][,] dForms =
        {
            new double[,] { { -0.5 / Math.Sqrt(3), 0, 0 }, { 0, -0.5 / Math.Sqrt(3), 0 }, { 0, 0, 1 / Math.Sqrt(3) } },
            new double[,] { { 0, 0, 0.5 }, { 0, 0, 0 }, { 0.5, 0, 0 } },
            new double[,] { { 0, 0, 0 }, { 0, 0, 0.5 }, { 0, 0.5, 0 } },
            new double[,] { { 0.5, 0, 0 }, { 0, -0.5, 0 }, { 0, 0, 0 } },
            new double[,] { { 0, 0.5, 0 }, { 0.5, 0, 0 }, { 0, 0, 0 } },
        };

        class Shell
        {
            public int atom, n, l;
            public double zeta1, c1, zeta2, c2, hii;
            public int first;
        }

        public static EHParameter? Lookup(int element)
        {
            foreach (EHParameter p in table)
            {
                if (p.atNum == element)
                    return p;
            }
            return null;
        }

        public bool Compute(Molecule m, out CEXML result)
        {
            result = null;
            int natoms = m.atoms.Count;
            List<Shell> shells = new List<Shell>();
            ZetaArray zetas = new ZetaArray(natoms);
            int electrons = 0;
            int norb = 0;
            for (int a = 0; a < natoms; a++)
            {
                EHParameter? found = Lookup(m.atoms[a].element);
                if (found == null)
                    return false;
                EHParameter p = found.Value;
                electrons += p.nv;
                zetas[a].s = p.exps;
                zetas[a].p = p.expp;
                zetas[a].d = p.expd;
                AddShell(shells, a, p.ns, 0, p.exps, p.coeff1s, p.exps, p.coeff2s, p.ips, ref norb);
                AddShell(shells, a, p.np, 1, p.expp, p.coeff1p, p.expp, p.coeff2p, p.ipp, ref norb);
                AddShell(shells, a, p.nd, 2, p.expd, p.coeff1d, p.expd2, p.coeff2d, p.ipd, ref norb);
            }

            Array2D<double> overlap = new Array2D<double>(norb, norb);
            Array2D<double> hamiltonian = new Array2D<double>(norb, norb);
            int[] atomOf = new int[norb];
            foreach (Shell sa in shells)
            {
                for (int k = 0; k < 2 * sa.l + 1; k++)
                {
                    atomOf[sa.first + k] = sa.atom;
                    overlap[sa.first + k, sa.first + k] = 1.0;
                    hamiltonian[sa.first + k, sa.first + k] = sa.hii;
                }
                foreach (Shell sb in shells)
                {
                    if (sb.atom <= sa.atom)
                        continue;
                    double[,] block = ShellOverlap(sa, sb, m.atoms[sa.atom], m.atoms[sb.atom]);
                    for (int k = 0; k < 2 * sa.l + 1; k++)
                    {
                        for (int q = 0; q < 2 * sb.l + 1; q++)
                        {
                            double s = block[k, q];
                            double h = K * s * (sa.hii + sb.hii) / 2;
                            overlap[sa.first + k, sb.first + q] = overlap[sb.first + q, sa.first + k] = s;
                            hamiltonian[sa.first + k, sb.first + q] = hamiltonian[sb.first + q, sa.first + k] = h;
                        }
                    }
                }
            }

            double[] energies;
            Array2D<double> coefficients = SolveGeneralised(hamiltonian, overlap, norb, out energies);

            double[] occupation = new double[norb];
            for (int k = 0; k < norb && electrons > 0; k++)
            {
                occupation[k] = Math.Min(2, electrons);
                electrons -= (int)occupation[k];
            }
            Array2D<double> charges = new Array2D<double>(natoms, 1);
            for (int a = 0; a < natoms; a++)
                charges[a, 0] = Lookup(m.atoms[a].element).Value.nv;
            for (int mu = 0; mu < norb; mu++)
            {
                double gross = 0;
                for (int nu = 0; nu < norb; nu++)
                {
                    double density = 0;
                    for (int k = 0; k < norb; k++)
                        density += occupation[k] * coefficients[mu, k] * coefficients[nu, k];
                    gross += density * overlap[mu, nu];
                }
                charges[atomOf[mu], 0] -= gross;
            }

            Array2D<double> energyArray = new Array2D<double>(norb, 1);
            Array2D<double> occupationArray = new Array2D<double>(norb, 1);
            for (int k = 0; k < norb; k++)
            {
                energyArray[k, 0] = energies[k];
                occupationArray[k, 0] = occupation[k];
            }
            result = new CEXML();
            overlap.AddToCexml(result, "overlap");
            hamiltonian.AddToCexml(result, "hamiltonian");
            energyArray.AddToCexml(result, "energies");
            occupationArray.AddToCexml(result, "occupations");
            coefficients.AddToCexml(result, "coefficients");
            charges.AddToCexml(result, "charges");
            zetas.AddToCexml(result, "zeta");
            return true;
        }

        static void AddShell(List<Shell> shells, int atom, int n, int l, double zeta1, double c1, double zeta2, double c2, double hii, ref int norb)
        {
            if (n == 0)
                return;
            shells.Add(new Shell { atom = atom, n = n, l = l, zeta1 = zeta1, c1 = c1, zeta2 = zeta2, c2 = c2, hii = hii, first = norb });
            norb += 2 * l + 1;
        }

        // The overlaps of two shells on different atoms, components of a by components of b, in the molecule's frame.
        static double[,] ShellOverlap(Shell sa, Shell sb, EHAtom a, EHAtom b)
        {
            double[] z = { b.X - a.X, b.Y - a.Y, b.Z - a.Z };
            double r = Math.Sqrt(z[0] * z[0] + z[1] * z[1] + z[2] * z[2]);
            double[,] frame = LocalFrame(z, r);
            double[] byM = new double[3];
            LocOverlapRec rec = new LocOverlapRec();
            rec.ni = sa.n;
            rec.nj = sb.n;
            rec.li = sa.l;
            rec.lj = sb.l;
            rec.maxq = sa.n + sb.n;
            rec.rr = r / AngstromsPerBohr;
            for (rec.m = 0; rec.m <= Math.Min(sa.l, sb.l); rec.m++)
            {
                byM[rec.m] = ContractedOverlap(rec, sa.zeta1, sa.c1, sa.zeta2, sa.c2, sb.zeta1, sb.c1, sb.zeta2, sb.c2);
            }
            double[,] da = Rotation(sa.l, frame), db = Rotation(sb.l, frame);
            double[,] block = new double[2 * sa.l + 1, 2 * sb.l + 1];
            for (int mu = 0; mu < 2 * sa.l + 1; mu++)
            {
                for (int nu = 0; nu < 2 * sb.l + 1; nu++)
                {
                    double s = 0;
                    for (int k = 0; k < 2 * sa.l + 1; k++)
                    {
                        for (int q = 0; q < 2 * sb.l + 1; q++)
                        {
                            if (mOf[sa.l][k] == mOf[sb.l][q] && phaseOf[sa.l][k] == phaseOf[sb.l][q])
                                s += da[k, mu] * db[q, nu] * byM[mOf[sa.l][k]];
                        }
                    }
                    block[mu, nu] = s;
                }
            }
            return block;
        }

        static double ContractedOverlap(LocOverlapRec rec, double zi1, double ci1, double zi2, double ci2, double zj1, double cj1, double zj2, double cj2)
        {
            double[] zi = { zi1, zi2 }, ci = { ci1, ci2 }, zj = { zj1, zj2 }, cj = { cj1, cj2 };
            double s = 0;
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    if (ci[i] == 0 || cj[j] == 0)
                        continue;
                    rec.ski = zi[i];
                    rec.skj = zj[j];
                    s += ci[i] * cj[j] * LocalOverlap(rec);
                }
            }
            return s;
        }

        // Rows: the local axes in the molecule's frame, z along the bond.
        static double[,] LocalFrame(double[] z, double r)
        {
            double[] ez = { z[0] / r, z[1] / r, z[2] / r };
            int least = 0;
            for (int i = 1; i < 3; i++)
            {
                if (Math.Abs(ez[i]) < Math.Abs(ez[least]))
                    least = i;
            }
            double[] ex = new double[3];
            ex[least] = 1;
            double dot = ez[least];
            double norm = 0;
            for (int i = 0; i < 3; i++)
            {
                ex[i] -= dot * ez[i];
                norm += ex[i] * ex[i];
            }
            norm = Math.Sqrt(norm);
            double[,] frame = new double[3, 3];
            for (int i = 0; i < 3; i++)
            {
                frame[0, i] = ex[i] / norm;
                frame[2, i] = ez[i];
            }
            frame[1, 0] = ez[1] * frame[0, 2] - ez[2] * frame[0, 1];
            frame[1, 1] = ez[2] * frame[0, 0] - ez[0] * frame[0, 2];
            frame[1, 2] = ez[0] * frame[0, 1] - ez[1] * frame[0, 0];
            return frame;
        }

        // D[k, mu]: a shell's component mu in the molecule's frame is the sum over k of D[k, mu] times local component k.
        static double[,] Rotation(int l, double[,] frame)
        {
            if (l == 0)
                return new double[,] { { 1 } };
            if (l == 1)
                return frame;
            double[,] d = new double[5, 5];
            for (int mu = 0; mu < 5; mu++)
            {
                for (int k = 0; k < 5; k++)
                {
                    double s = 0;
                    for (int i = 0; i < 3; i++)
                        for (int j = 0; j < 3; j++)
                            for (int p = 0; p < 3; p++)
                                for (int q = 0; q < 3; q++)
                                    s += frame[i, p] * dForms[mu][p, q] * frame[j, q] * dForms[k][i, j];
                    d[k, mu] = 2 * s;
                }
            }
            return d;
        }

        // The overlap of two normalised Slater orbitals (n, l, m) on A and B, B on A's z axis at rr
        // bohr, in prolate spheroidal coordinates: r_a = xi + eta, z_a = 1 + xi eta, r_b = xi - eta,
        // z_b = xi eta - 1, rho^2 = (xi^2 - 1)(1 - eta^2), all in units of rr / 2.
        public static double LocalOverlap(LocOverlapRec rec)
        {
            int size = rec.maxq + 1;
            double[,] poly = Power(new double[,] { { 0, 1 }, { 1, 0 } }, rec.ni - 1 - rec.li, size);
            poly = Multiply(poly, AngularPolynomial(rec.li, rec.m, new double[,] { { 1, 0 }, { 0, 1 } }, new double[,] { { 0, 0, 1 }, { 0, 2, 0 }, { 1, 0, 0 } }, size), size);
            poly = Multiply(poly, Power(new double[,] { { 0, -1 }, { 1, 0 } }, rec.nj - 1 - rec.lj, size), size);
            poly = Multiply(poly, AngularPolynomial(rec.lj, rec.m, new double[,] { { -1, 0 }, { 0, 1 } }, new double[,] { { 0, 0, 1 }, { 0, -2, 0 }, { 1, 0, 0 } }, size), size);
            poly = Multiply(poly, Power(new double[,] { { -1, 0, 1 }, { 0, 0, 0 }, { 1, 0, -1 } }, rec.m, size), size);
            poly = Multiply(poly, new double[,] { { 0, 0, -1 }, { 0, 0, 0 }, { 1, 0, 0 } }, size);

            double alpha = (rec.ski + rec.skj) * rec.rr / 2, beta = (rec.ski - rec.skj) * rec.rr / 2;
            double integral = 0;
            for (int i = 0; i < size; i++)
                for (int j = 0; j < size; j++)
                    if (poly[i, j] != 0)
                        integral += poly[i, j] * A(i, alpha) * B(j, beta);

            double[] angular = { 1 / (4 * Math.PI), 3 / (4 * Math.PI), 5 / (16 * Math.PI), 15 / (4 * Math.PI), 15 / (16 * Math.PI) };
            double phi = rec.m == 0 ? 2 * Math.PI : Math.PI;
            return Radial(rec.ni, rec.ski) * Radial(rec.nj, rec.skj)
                * Math.Sqrt(angular[AngularIndex(rec.li, rec.m)] * angular[AngularIndex(rec.lj, rec.m)])
                * phi * Math.Pow(rec.rr / 2, rec.ni + rec.nj + 1) * integral;
        }

        static int AngularIndex(int l, int m)
        {
            return l < 2 ? l : 2 + m;
        }

        static double Radial(int n, double zeta)
        {
            double factorial = 1;
            for (int i = 2; i <= 2 * n; i++)
                factorial *= i;
            return Math.Pow(2 * zeta, n + 0.5) / Math.Sqrt(factorial);
        }

        // r^l P_l^m(cos theta) without its rho^m: 1; z, 1; 3z^2 - r^2, z, 1; from z and r^2 as polynomials in xi, eta.
        static double[,] AngularPolynomial(int l, int m, double[,] z, double[,] r2, int size)
        {
            if (l - m == 0)
                return new double[,] { { 1 } };
            if (l - m == 1)
                return z;
            double[,] z2 = Multiply(z, z, size);
            double[,] result = new double[size, size];
            for (int i = 0; i < size; i++)
                for (int j = 0; j < size; j++)
                    result[i, j] = 3 * z2[i, j] - (i < r2.GetLength(0) && j < r2.GetLength(1) ? r2[i, j] : 0);
            return result;
        }

        // Polynomials in xi (first index) and eta (second), cut at size.
        static double[,] Multiply(double[,] a, double[,] b, int size)
        {
            double[,] c = new double[size, size];
            for (int i = 0; i < a.GetLength(0); i++)
                for (int j = 0; j < a.GetLength(1); j++)
                    if (a[i, j] != 0)
                        for (int k = 0; k < b.GetLength(0) && i + k < size; k++)
                            for (int q = 0; q < b.GetLength(1) && j + q < size; q++)
                                c[i + k, j + q] += a[i, j] * b[k, q];
            return c;
        }

        static double[,] Power(double[,] a, int power, int size)
        {
            double[,] result = new double[,] { { 1 } };
            for (int i = 0; i < power; i++)
                result = Multiply(result, a, size);
            return result;
        }

        // The integral of xi^k exp(-alpha xi) from 1 to infinity.
        static double A(int k, double alpha)
        {
            double sum = 0, term = 1 / alpha;
            for (int i = 0; i <= k; i++)
            {
                sum += term;
                term *= (k - i) / alpha;
            }
            return Math.Exp(-alpha) * sum;
        }

        // The integral of eta^k exp(-beta eta) from -1 to 1: a series for small beta, else upward recursion.
        static double B(int k, double beta)
        {
            if (Math.Abs(beta) < 3)
            {
                double sum = 0, factor = 1;
                for (int j = 0; j < 60; j++)
                {
                    if ((k + j) % 2 == 0)
                        sum += factor * 2.0 / (k + j + 1);
                    factor *= -beta / (j + 1);
                }
                return sum;
            }
            double b = (Math.Exp(beta) - Math.Exp(-beta)) / beta;
            for (int i = 1; i <= k; i++)
                b = ((i % 2 == 0 ? 1 : -1) * Math.Exp(beta) - Math.Exp(-beta) + i * b) / beta;
            return b;
        }

        // HC = SCE through S^-1/2: returns C (column k the orbital of energy k, in ascending order).
        static Array2D<double> SolveGeneralised(Array2D<double> h, Array2D<double> s, int n, out double[] energies)
        {
            double[] sValues;
            double[,] sVectors = Jacobi(ToMatrix(s, n), n, out sValues);
            double[,] x = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    for (int k = 0; k < n; k++)
                        x[i, j] += sVectors[i, k] * sVectors[j, k] / Math.Sqrt(sValues[k]);
            double[,] hOrtho = Product(Product(x, ToMatrix(h, n), n), x, n);
            double[] values;
            double[,] vectors = Jacobi(hOrtho, n, out values);
            double[,] c = Product(x, vectors, n);
            int[] order = new int[n];
            for (int i = 0; i < n; i++)
                order[i] = i;
            Array.Sort((double[])values.Clone(), order);
            energies = new double[n];
            Array2D<double> result = new Array2D<double>(n, n);
            for (int k = 0; k < n; k++)
            {
                energies[k] = values[order[k]];
                for (int i = 0; i < n; i++)
                    result[i, k] = c[i, order[k]];
            }
            return result;
        }

        static double[,] ToMatrix(Array2D<double> a, int n)
        {
            double[,] m = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int j = 0; j < n; j++)
                    m[i, j] = a[i, j];
            return m;
        }

        static double[,] Product(double[,] a, double[,] b, int n)
        {
            double[,] c = new double[n, n];
            for (int i = 0; i < n; i++)
                for (int k = 0; k < n; k++)
                    for (int j = 0; j < n; j++)
                        c[i, j] += a[i, k] * b[k, j];
            return c;
        }

        // Cyclic Jacobi rotations of a symmetric matrix: its eigenvalues, and its eigenvectors as columns.
        static double[,] Jacobi(double[,] a, int n, out double[] values)
        {
            double[,] v = new double[n, n];
            for (int i = 0; i < n; i++)
                v[i, i] = 1;
            for (int sweep = 0; sweep < 100; sweep++)
            {
                double off = 0;
                for (int p = 0; p < n; p++)
                    for (int q = p + 1; q < n; q++)
                        off += a[p, q] * a[p, q];
                if (off < 1e-22)
                    break;
                for (int p = 0; p < n; p++)
                {
                    for (int q = p + 1; q < n; q++)
                    {
                        if (Math.Abs(a[p, q]) < 1e-300)
                            continue;
                        double theta = (a[q, q] - a[p, p]) / (2 * a[p, q]);
                        double t = Math.Sign(theta == 0 ? 1 : theta) / (Math.Abs(theta) + Math.Sqrt(theta * theta + 1));
                        double c = 1 / Math.Sqrt(t * t + 1), s = t * c;
                        for (int k = 0; k < n; k++)
                        {
                            double akp = a[k, p], akq = a[k, q];
                            a[k, p] = c * akp - s * akq;
                            a[k, q] = s * akp + c * akq;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double apk = a[p, k], aqk = a[q, k];
                            a[p, k] = c * apk - s * aqk;
                            a[q, k] = s * apk + c * aqk;
                        }
                        for (int k = 0; k < n; k++)
                        {
                            double vkp = v[k, p], vkq = v[k, q];
                            v[k, p] = c * vkp - s * vkq;
                            v[k, q] = s * vkp + c * vkq;
                        }
                    }
                }
            }
            values = new double[n];
            for (int i = 0; i < n; i++)
                values[i] = a[i, i];
            return v;
        }
    }
}
