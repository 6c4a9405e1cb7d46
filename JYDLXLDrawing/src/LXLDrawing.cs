namespace JYDLXLDrawing
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using JYDLXLDrawing.Args;

	/// <summary>
	/// Continuous-beam model (连续梁): nodes on a horizontal line, beam units between them, roller
	/// supports and vertical loads. It is solved by the direct stiffness method with two degrees
	/// of freedom per node (deflection v, up positive, and rotation θ, anticlockwise positive).
	/// Units are whatever the caller uses consistently; the callers use m, kN and kN·m², so forces
	/// come out in kN, moments in kN·m and deflections in m.
	/// Use: BeginInit, add supports, units and loads, EndInitAndDoCal, then read the results or
	/// Render.
	/// </summary>
	public partial class LXLDrawing
	{
		/// <summary>Samples per unit, before load points and zero-shear points are added.</summary>
		private const int	SampleCount = 40;

		private class Node
		{
			public double	X;
			public bool		IsSupport;
		}

		private class Unit
		{
			public int		N1;
			public int		N2;
			public double	EA;
			public double	EI;
			public double	Length;
		}

		/// <summary>Internal forces and deflection along one unit, at increasing s.</summary>
		private class UnitResult
		{
			public List<double>	S = new List<double>();
			public List<double>	M = new List<double>();
			public List<double>	V = new List<double>();
			public List<double>	W = new List<double>();
		}

		private readonly List<Node>			_nodes = new List<Node>();
		private readonly List<Unit>			_units = new List<Unit>();
		private readonly List<JZLoadArgs>	_jzLoads = new List<JZLoadArgs>();
		private readonly List<JBLoadArgs>	_jbLoads = new List<JBLoadArgs>();
		private RectangleF					_area = RectangleF.Empty;
		private double[]					_dof = new double[0];
		private UnitResult[]				_unitResults = new UnitResult[0];
		private double[]					_siteFL = new double[0];
		private double						_maxWJ;
		private double						_maxWY;
		private double						_maxJJ;

		/// <summary>
		/// Support reactions (up positive), one per support in the order the supports were
		/// added. The same array is returned on every read, so Array.Sort(LXL.SiteFL) followed by
		/// LXL.SiteFL[n-1] gives the largest reaction (MBWork_BMBKJGG_Cal relies on this).
		/// </summary>
		public double[] SiteFL
		{
			get{return _siteFL;}
		}
		/// <summary>Largest absolute bending moment.</summary>
		public double MaxWJ
		{
			get{return _maxWJ;}
		}
		/// <summary>Largest absolute deflection.</summary>
		public double MaxWY
		{
			get{return _maxWY;}
		}
		/// <summary>Largest absolute shear force.</summary>
		public double MaxJJ
		{
			get{return _maxJJ;}
		}

		/// <summary>
		/// Clears the model and the results.
		/// </summary>
		public void BeginInit()
		{
			_nodes.Clear();
			_units.Clear();
			_jzLoads.Clear();
			_jbLoads.Clear();
			_area = RectangleF.Empty;
			ClearResults();
		}

		/// <summary>
		/// Adds a node with a roller support (可动铰支座) that takes a vertical force only. Nodes
		/// are numbered from 0 in the order they are added. Only X is used for the geometry.
		/// </summary>
		/// <param name="angle">Support angle in degrees; only 0 (vertical reaction) is modelled.</param>
		public void Add可动铰支座1(PointF position,float angle)
		{
			AddNode(position.X,true);
		}

		/// <summary>
		/// Adds a node at x, with a roller support or free (e.g. the end of a cantilever or a
		/// point inside a span). The helpers use this to keep positions in double precision.
		/// </summary>
		internal void AddNode(double x,bool isSupport)
		{
			Node node = new Node();
			node.X = x;
			node.IsSupport = isSupport;
			_nodes.Add(node);
			ClearResults();
		}

		/// <summary>
		/// Adds a beam unit from node n1 to node n2 (n2 must lie to the right of n1). ea is the
		/// axial stiffness E·A, which is kept but not used (no axial degree of freedom); ei is the
		/// bending stiffness E·I. Units are numbered from 0 in the order they are added.
		/// </summary>
		public void AddUnit(int n1,int n2,double ea,double ei)
		{
			double length = _nodes[n2].X - _nodes[n1].X;
			if(!(length>0))
			{
				throw new ArgumentException("单元的第二个节点必须在第一个节点右侧","n2");
			}
			if(!(ei>0))
			{
				throw new ArgumentOutOfRangeException("ei",ei,"EI 必须大于 0");
			}
			Unit unit = new Unit();
			unit.N1 = n1;
			unit.N2 = n2;
			unit.EA = ea;
			unit.EI = ei;
			unit.Length = length;
			_units.Add(unit);
			ClearResults();
		}

		/// <summary>
		/// Adds a point load (集中荷载) on a unit. position is measured from the unit's first
		/// node and must lie within the unit; value is signed along +Y, so -P pushes down.
		/// </summary>
		public void AddUnitJZLoad(int unit,double position,double value,LoadDirectEnum direct)
		{
			double length = _units[unit].Length;
			// A load meant for an end can land a rounding error to either side of it (MBWork_BMBKJGG_Cal
			// computes positions by repeated addition, and node positions come in as float), so
			// snap those onto the end. A load on an end goes straight into the node.
			double tolerance = 1e-6 * length;
			if(position<-tolerance || position>length+tolerance || double.IsNaN(position))
			{
				throw new ArgumentOutOfRangeException("position",position,"集中荷载位置超出单元长度");
			}
			if(Math.Abs(position)<=tolerance)
			{
				position = 0;
			}
			if(Math.Abs(position - length)<=tolerance)
			{
				position = length;
			}
			_jzLoads.Add(new JZLoadArgs(unit,position,value,direct));
			ClearResults();
		}

		/// <summary>
		/// Adds a uniform load (均布荷载) over the whole unit, per unit length, signed along +Y.
		/// </summary>
		internal void AddUnitJBLoad(int unit,double value,LoadDirectEnum direct)
		{
			_jbLoads.Add(new JBLoadArgs(unit,value,direct));
			ClearResults();
		}

		/// <summary>
		/// Solves the model. area is the region used by Render: its X and Width give the
		/// horizontal extent of the drawing (an empty area means the whole bitmap).
		/// </summary>
		public void EndInitAndDoCal(RectangleF area)
		{
			_area = area;
			ClearResults();
			if(_units.Count==0)
			{
				throw new InvalidOperationException("连续梁模型没有单元");
			}
			int dofCount = 2 * _nodes.Count;
			double[,] k = new double[dofCount,dofCount];
			double[] f = new double[dofCount];
			bool[] used = new bool[_nodes.Count];
			for(int u=0;u<_units.Count;u++)
			{
				Unit unit = _units[u];
				int[] map = DofMap(unit);
				double[,] ke = UnitStiffness(unit);
				double[] fe = UnitLoadVector(u);
				for(int i=0;i<4;i++)
				{
					f[map[i]] += fe[i];
					for(int j=0;j<4;j++)
					{
						k[map[i],map[j]] += ke[i,j];
					}
				}
				used[unit.N1] = true;
				used[unit.N2] = true;
			}

			// Free DOFs: the deflection of unsupported nodes and every rotation, for nodes that
			// belong to a unit.
			List<int> free = new List<int>();
			for(int n=0;n<_nodes.Count;n++)
			{
				if(!used[n])
				{
					continue;
				}
				if(!_nodes[n].IsSupport)
				{
					free.Add(2 * n);
				}
				free.Add(2 * n + 1);
			}
			double[,] kf = new double[free.Count,free.Count];
			double[] ff = new double[free.Count];
			for(int i=0;i<free.Count;i++)
			{
				ff[i] = f[free[i]];
				for(int j=0;j<free.Count;j++)
				{
					kf[i,j] = k[free[i],free[j]];
				}
			}
			double[] df = Solve(kf,ff);
			_dof = new double[dofCount];
			for(int i=0;i<free.Count;i++)
			{
				_dof[free[i]] = df[i];
			}

			// Reactions: the sum of the vertical end forces of the units at each support.
			double[] nodeForce = new double[_nodes.Count];
			_unitResults = new UnitResult[_units.Count];
			for(int u=0;u<_units.Count;u++)
			{
				double[] p = UnitEndForces(u);
				nodeForce[_units[u].N1] += p[0];
				nodeForce[_units[u].N2] += p[2];
				_unitResults[u] = SampleUnit(u,p);
			}
			List<double> reactions = new List<double>();
			for(int n=0;n<_nodes.Count;n++)
			{
				if(_nodes[n].IsSupport)
				{
					reactions.Add(nodeForce[n]);
				}
			}
			_siteFL = reactions.ToArray();

			for(int u=0;u<_units.Count;u++)
			{
				UnitResult r = _unitResults[u];
				for(int i=0;i<r.S.Count;i++)
				{
					_maxWJ = Math.Max(_maxWJ,Math.Abs(r.M[i]));
					_maxJJ = Math.Max(_maxJJ,Math.Abs(r.V[i]));
					_maxWY = Math.Max(_maxWY,Math.Abs(r.W[i]));
				}
				_maxWY = Math.Max(_maxWY,RefineMaxDeflection(u));
			}
		}

		#region 内部计算

		private void ClearResults()
		{
			_dof = new double[0];
			_unitResults = new UnitResult[0];
			_siteFL = new double[0];
			_maxWJ = 0;
			_maxWY = 0;
			_maxJJ = 0;
		}

		private static int[] DofMap(Unit unit)
		{
			return new int[] { 2 * unit.N1, 2 * unit.N1 + 1, 2 * unit.N2, 2 * unit.N2 + 1 };
		}

		private static double[,] UnitStiffness(Unit unit)
		{
			double l = unit.Length;
			double c = unit.EI / (l * l * l);
			return new double[,]
			{
				{ 12 * c,		6 * l * c,		-12 * c,	6 * l * c },
				{ 6 * l * c,	4 * l * l * c,	-6 * l * c,	2 * l * l * c },
				{ -12 * c,		-6 * l * c,		12 * c,		-6 * l * c },
				{ 6 * l * c,	2 * l * l * c,	-6 * l * c,	4 * l * l * c }
			};
		}

		/// <summary>
		/// Equivalent nodal loads of a unit (the negated fixed-end reactions).
		/// </summary>
		private double[] UnitLoadVector(int u)
		{
			double l = _units[u].Length;
			double[] fe = new double[4];
			foreach(JBLoadArgs load in _jbLoads)
			{
				if(load.Unit!=u)
				{
					continue;
				}
				double q = load.Value;
				fe[0] += q * l / 2;
				fe[1] += q * l * l / 12;
				fe[2] += q * l / 2;
				fe[3] -= q * l * l / 12;
			}
			foreach(JZLoadArgs load in _jzLoads)
			{
				if(load.Unit!=u)
				{
					continue;
				}
				double p = load.Value;
				double a = load.Position;
				double b = l - a;
				fe[0] += p * b * b * (3 * a + b) / (l * l * l);
				fe[1] += p * a * b * b / (l * l);
				fe[2] += p * a * a * (a + 3 * b) / (l * l * l);
				fe[3] -= p * a * a * b / (l * l);
			}
			return fe;
		}

		/// <summary>
		/// Forces the nodes exert on the unit: [V1, M1, V2, M2], up and anticlockwise positive.
		/// </summary>
		private double[] UnitEndForces(int u)
		{
			int[] map = DofMap(_units[u]);
			double[,] ke = UnitStiffness(_units[u]);
			double[] fe = UnitLoadVector(u);
			double[] p = new double[4];
			for(int i=0;i<4;i++)
			{
				p[i] = -fe[i];
				for(int j=0;j<4;j++)
				{
					p[i] += ke[i,j] * _dof[map[j]];
				}
			}
			return p;
		}

		private double UniformLoad(int u)
		{
			double q = 0;
			foreach(JBLoadArgs load in _jbLoads)
			{
				if(load.Unit==u)
				{
					q += load.Value;
				}
			}
			return q;
		}

		/// <summary>
		/// Shear (sum of the upward forces left of the section) at s; side &lt; 0 takes the value
		/// just left of a point load at s, side &gt; 0 the value just right of it.
		/// </summary>
		private double ShearAt(int u,double[] p,double s,int side)
		{
			double v = p[0] + UniformLoad(u) * s;
			foreach(JZLoadArgs load in _jzLoads)
			{
				if(load.Unit==u && (load.Position<s || (side>0 && load.Position==s)))
				{
					v += load.Value;
				}
			}
			return v;
		}

		/// <summary>
		/// Bending moment at s, sagging positive.
		/// </summary>
		private double MomentAt(int u,double[] p,double s)
		{
			double m = -p[1] + p[0] * s + UniformLoad(u) * s * s / 2;
			foreach(JZLoadArgs load in _jzLoads)
			{
				if(load.Unit==u && load.Position<s)
				{
					m += load.Value * (s - load.Position);
				}
			}
			return m;
		}

		/// <summary>
		/// Deflection at s (up positive): the cubic through the nodal values plus the exact
		/// deflection of the loads on a beam fixed at both ends.
		/// </summary>
		private double DeflectionAt(int u,double s)
		{
			Unit unit = _units[u];
			double l = unit.Length;
			double ei = unit.EI;
			double x = s / l;
			double w = (1 - 3 * x * x + 2 * x * x * x) * _dof[2 * unit.N1]
				+ l * (x - 2 * x * x + x * x * x) * _dof[2 * unit.N1 + 1]
				+ (3 * x * x - 2 * x * x * x) * _dof[2 * unit.N2]
				+ l * (-x * x + x * x * x) * _dof[2 * unit.N2 + 1];
			w += UniformLoad(u) * s * s * (l - s) * (l - s) / (24 * ei);
			foreach(JZLoadArgs load in _jzLoads)
			{
				if(load.Unit!=u)
				{
					continue;
				}
				double a = load.Position;
				double b = l - a;
				if(s<=a)
				{
					w += load.Value * b * b * s * s * (3 * a * l - s * (3 * a + b)) / (6 * ei * l * l * l);
				}
				else
				{
					double t = l - s;
					w += load.Value * a * a * t * t * (3 * b * l - t * (3 * b + a)) / (6 * ei * l * l * l);
				}
			}
			return w;
		}

		/// <summary>
		/// Samples a unit at evenly spaced points, at both sides of every point load and where
		/// the shear changes sign, so the moment extremes are exact.
		/// </summary>
		private UnitResult SampleUnit(int u,double[] p)
		{
			double l = _units[u].Length;
			List<double> points = new List<double>();
			for(int i=0;i<=SampleCount;i++)
			{
				points.Add(l * i / SampleCount);
			}
			List<double> loadPoints = new List<double>();
			foreach(JZLoadArgs load in _jzLoads)
			{
				if(load.Unit==u)
				{
					points.Add(load.Position);
					loadPoints.Add(load.Position);
				}
			}
			double q = UniformLoad(u);
			if(q!=0)
			{
				// Between point loads the shear is linear, so it is zero at most once there.
				List<double> edges = new List<double>(loadPoints);
				edges.Add(0);
				edges.Add(l);
				edges.Sort();
				for(int i=0;i+1<edges.Count;i++)
				{
					double v0 = ShearAt(u,p,edges[i],1);
					double s0 = edges[i] - v0 / q;
					if(s0>edges[i] && s0<edges[i + 1])
					{
						points.Add(s0);
					}
				}
			}
			points.Sort();

			UnitResult r = new UnitResult();
			double last = double.NaN;
			foreach(double s in points)
			{
				if(s==last)
				{
					continue;
				}
				last = s;
				double m = MomentAt(u,p,s);
				double w = DeflectionAt(u,s);
				// At a point load inside the unit both sides are kept. At the ends only the
				// inside value counts: a load on an end sits on the node (a support takes it
				// directly), so the unit carries no shear from it.
				bool atLoad = loadPoints.Contains(s);
				if(s==l || (atLoad && s>0))
				{
					AddSample(r,s,m,ShearAt(u,p,s,-1),w);
				}
				if(s<l)
				{
					AddSample(r,s,m,ShearAt(u,p,s,1),w);
				}
			}
			return r;
		}

		private static void AddSample(UnitResult r,double s,double m,double v,double w)
		{
			r.S.Add(s);
			r.M.Add(m);
			r.V.Add(v);
			r.W.Add(w);
		}

		/// <summary>
		/// Golden-section search around the largest sampled deflection of a unit.
		/// </summary>
		private double RefineMaxDeflection(int u)
		{
			UnitResult r = _unitResults[u];
			int best = 0;
			for(int i=1;i<r.S.Count;i++)
			{
				if(Math.Abs(r.W[i])>Math.Abs(r.W[best]))
				{
					best = i;
				}
			}
			double lo = r.S[Math.Max(best - 1,0)];
			double hi = r.S[Math.Min(best + 1,r.S.Count - 1)];
			double g = (Math.Sqrt(5) - 1) / 2;
			for(int i=0;i<60 && hi-lo>0;i++)
			{
				double x1 = hi - g * (hi - lo);
				double x2 = lo + g * (hi - lo);
				if(Math.Abs(DeflectionAt(u,x1))>=Math.Abs(DeflectionAt(u,x2)))
				{
					hi = x2;
				}
				else
				{
					lo = x1;
				}
			}
			return Math.Abs(DeflectionAt(u,(lo + hi) / 2));
		}

		/// <summary>
		/// Gaussian elimination with partial pivoting. A pivot that vanishes against the matrix
		/// scale means a mechanism (too few supports).
		/// </summary>
		private static double[] Solve(double[,] a,double[] b)
		{
			int n = b.Length;
			double scale = 0;
			for(int i=0;i<n;i++)
			{
				scale = Math.Max(scale,Math.Abs(a[i,i]));
			}
			for(int c=0;c<n;c++)
			{
				int pivot = c;
				for(int r=c+1;r<n;r++)
				{
					if(Math.Abs(a[r,c])>Math.Abs(a[pivot,c]))
					{
						pivot = r;
					}
				}
				if(!(Math.Abs(a[pivot,c])>1e-10 * scale))
				{
					throw new InvalidOperationException("连续梁模型几何可变（支座不足），无法求解");
				}
				if(pivot!=c)
				{
					for(int j=0;j<n;j++)
					{
						double t = a[c,j];
						a[c,j] = a[pivot,j];
						a[pivot,j] = t;
					}
					double tb = b[c];
					b[c] = b[pivot];
					b[pivot] = tb;
				}
				for(int r=c+1;r<n;r++)
				{
					double factor = a[r,c] / a[c,c];
					if(factor==0)
					{
						continue;
					}
					for(int j=c;j<n;j++)
					{
						a[r,j] -= factor * a[c,j];
					}
					b[r] -= factor * b[c];
				}
			}
			double[] x = new double[n];
			for(int r=n-1;r>=0;r--)
			{
				double sum = b[r];
				for(int j=r+1;j<n;j++)
				{
					sum -= a[r,j] * x[j];
				}
				x[r] = sum / a[r,r];
			}
			return x;
		}

		#endregion
	}
}
