/*
 * Turns views into upload fragments. The base constructor marks a fragment for upload, keeps the
 * view's element id as an integer along with its name, and classifies the fragment by the view's
 * runtime type. Each subclass adds export-format flags with their own defaults, and a static
 * GetFragments method lazily wraps each input view. Every flag setter raises OnPropertyChanged so
 * that bound controls stay in step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RalsaTo
{
    public class Fragment : RalnoTo.DocumentTask
    {
        private int _id;
        private bool _upload;

        public Fragment()
        {

        }
       
        /// <summary>
        /// A null view still gives Upload true and UNKNOWN, but leaves Name unset and the id at 0.
        /// </summary>
        public Fragment(Autodesk.Revit.DB.View view)
        {
            Upload = true;
            if (view == null)
            {          
                FragmentType = VIEW_TYPE.UNKNOWN;
                return;
            }
            this.ElementId = view.Id;
            Name = view.ViewName;
            FragmentType = VIEW_TYPE.UNKNOWN;
            // The checks run in order and a later match overwrites an earlier one. Plans and 3D
            // views become MODEL, and every other view type stays UNKNOWN.
            if (view is Autodesk.Revit.DB.ViewSheet)
                FragmentType = VIEW_TYPE.SHEET;
            if (view is Autodesk.Revit.DB.ViewSchedule)
                FragmentType = VIEW_TYPE.SCHEDULE;
            if ((view is Autodesk.Revit.DB.ViewPlan) || (view is Autodesk.Revit.DB.View3D))
                FragmentType = VIEW_TYPE.MODEL;
        }

        /// <summary>
        /// Only the integer is stored, and each read builds a new ElementId, so GetId returns equal
        /// but distinct objects.
        /// </summary>
        private Autodesk.Revit.DB.ElementId ElementId
        {
            get
            {
                return new Autodesk.Revit.DB.ElementId(this._id);
            }
            set
            {
                this._id = value.IntegerValue;
            }
        }

        public Autodesk.Revit.DB.ElementId GetId()
        {
            return new Autodesk.Revit.DB.ElementId(this._id);
        }

        internal VIEW_TYPE FragmentType
        {
            get;
            set;
        }
        public bool Upload
        {
            get { return _upload; }
            set { _upload = value; OnPropertyChanged("Upload"); }
        }
    }

    public class FragmentFullModel : Fragment
    {
        /// <summary>
        /// IFC export is on by default and RVT export is off.
        /// </summary>
        private bool _IFC = true;
        private bool _RVT;

        public FragmentFullModel(Autodesk.Revit.DB.View view) : base(view) { }

        public bool IFC
        {
            get { return _IFC; }
            set { _IFC = value; OnPropertyChanged("IFC"); }
        }

        public bool RVT
        {
            get { return _RVT; }
            set { _RVT = value; OnPropertyChanged("RVT"); }
        }

    }

    public class FragmentModel : Fragment
    {
        public FragmentModel(Autodesk.Revit.DB.View view) : base(view) { }

        /// <summary>
        /// Returns 3D views first, then plans, each group in input order. Other view types are
        /// dropped, and views is enumerated once per OfType.
        /// </summary>
        public static IEnumerable<FragmentModel> GetFragments(IEnumerable<Autodesk.Revit.DB.View> views)
        {
            var view3Ds = views.OfType<Autodesk.Revit.DB.View3D>();
            var viewPlans = views.OfType<Autodesk.Revit.DB.ViewPlan>();

            var modelViews = new List<Autodesk.Revit.DB.View>();
            modelViews.AddRange(view3Ds);
            modelViews.AddRange(viewPlans);

            foreach (var view in modelViews)
            {
                // The result is lazy, so each enumeration creates new FragmentModel objects.
                yield return new FragmentModel(view);
            }
        }
    }

    public class FragmentSchedule : Fragment
    {
        /// <summary>
        /// Leaves Upload, XLS and CSV all false, unlike the view constructor.
        /// </summary>
        public FragmentSchedule()
        { 
        }

        public FragmentSchedule(Autodesk.Revit.DB.ViewSchedule view) : base(view)
        {
            // Both schedule formats are on by default.
            XLS = true;
            CSV = true;
        }

        public static IEnumerable<FragmentSchedule> GetFragments(IEnumerable<Autodesk.Revit.DB.ViewSchedule> schedules)
        {
            foreach (var schedule in schedules)
            {
                yield return new FragmentSchedule(schedule);
            }
        }

        public bool XLS
        {
            get { return _XLS; }
            set { _XLS = value; OnPropertyChanged("XLS"); }
        }

        public bool CSV
        {
            get { return _CSV; }
            set { _CSV = value; OnPropertyChanged("CSV"); }
        }

        private bool _XLS;

        private bool _CSV;
    }

    public class FragmentSheet : Fragment
    {
        public FragmentSheet(Autodesk.Revit.DB.ViewSheet view) : base(view)
        {
            // The base constructor has already set Name to the view name, so sheet A101 named
            // "General Arrangement" becomes "A101 - General Arrangement".
            Name = String.Format("{0} - {1}", view.SheetNumber, this.Name);

            // All four sheet formats are on by default.
            DWG = true;
            DXF = true;
            PNG = true;
            PDF = true;
        }

        /// <summary>
        /// Lazy like the other factories: each enumeration creates new fragments.
        /// </summary>
        public static IEnumerable<FragmentSheet> GetFragments(IEnumerable<Autodesk.Revit.DB.ViewSheet> sheets)
        {
            foreach (var sheet in sheets)
            {
                yield return new FragmentSheet(sheet);
            }
        }

        public bool DWG
        {
            get { return _DWG; }
            set { _DWG = value; OnPropertyChanged("DWG"); }
        }
        public bool DXF
        {
            get { return _DXF; }
            set { _DXF = value; OnPropertyChanged("DXF"); }
        }
        public bool PNG
        {
            get { return _PNG; }
            set { _PNG = value; OnPropertyChanged("PNG"); }
        }
        public bool PDF
        {
            get { return _PDF; }
            set { _PDF = value; OnPropertyChanged("PDF"); }
        }
        private bool _DWG;
        private bool _DXF;
        private bool _PNG;
        private bool _PDF;
    }
}
