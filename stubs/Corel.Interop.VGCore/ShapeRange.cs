// Stand-in for CorelDRAW's automation library: shape collections (a parent's live list) and shape ranges (loose lists).
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Corel.Interop.VGCore
{
    public interface Shapes : IEnumerable
    {
        int Count { get; }
        Shape this[int Index] { get; }
        Shape First { get; }
        ShapeRange All();
    }

    public interface ShapeRange : IEnumerable
    {
        int Count { get; }
        Shape FirstShape { get; }
        Shapes Shapes { get; }
        void Add(Shape Shape);
        Shape Group();
        void AlignRangeToPageCenter(cdrAlignType Type);
        void AlignAndDistribute(cdrAlignDistributeH MethodH, cdrAlignDistributeV MethodV);
    }

    internal class ShapeList : Shapes, ShapeRange
    {
        readonly List<ShapeClass> l;
        internal ShapeList(List<ShapeClass> list) { l = list; }

        public int Count => l.Count;
        public Shape this[int Index] => l[Index - 1]; // 1-based, front first
        public Shape First => l.FirstOrDefault();
        public ShapeRange All() => new ShapeList(l.ToList());
        public Shape FirstShape => l.FirstOrDefault();
        public Shapes Shapes => this;
        public void Add(Shape Shape) => l.Add((ShapeClass)Shape);
        public void AlignAndDistribute(cdrAlignDistributeH MethodH, cdrAlignDistributeV MethodV) => Range().AlignAndDistribute(MethodH, MethodV);
        public IEnumerator GetEnumerator() => l.ToList().GetEnumerator();
        ShapeClass Range() => new ShapeClass { kind = "sel", kids = l, doc = l.FirstOrDefault()?.doc };

        /// <summary>Groups the shapes, keeping their stacking, where the front one of them was.</summary>
        public Shape Group()
        {
            var list = l[0].In;
            var g = new ShapeClass { kind = "group", kids = new List<ShapeClass>(), doc = l[0].doc };
            var ordered = l.OrderBy(s => s.In == list ? list.IndexOf(s) : int.MaxValue).ToList();
            g.Place(list, list?.IndexOf(ordered[0]) ?? 0, l[0].Par);
            ordered.ForEach(s => s.Place(g.kids, g.kids.Count, g));
            return g;
        }

        /// <summary>Moves the shapes together so their box is centred on the page in the given direction.</summary>
        public void AlignRangeToPageCenter(cdrAlignType Type)
        {
            if (l.Count == 0) return;
            var r = Range();
            var p = r.doc.pages[0];
            if (Type == cdrAlignType.cdrAlignHCenter) r.CenterX = p.width / 2;
            else if (Type == cdrAlignType.cdrAlignVCenter) r.CenterY = p.height / 2;
            else r.CenterY -= r.BottomY; // cdrAlignBottom: onto the page's bottom edge
        }
    }
}
