using System.Runtime.InteropServices;
using Hcl.ProxyTester;
using Hcl.Selection;
using Hcl.ToolbarUtility;
using Hnc.ActionManager;

using HncParameterSetModule;
using Hcl.RefEdit;
using Hcl.Array;

namespace Hcl.Actor.Chart
{
    /// <summary>
    /// Actor class for primary horizontal axis.
    /// </summary>
    [ComVisible(false)]
    class PrimaryHorizontalAxisActor : HclParamActor
    {
        /// <summary>
        /// Every actor in this file only gives a chart layout command its own type; the parameter
        /// handling and action run come from HclParamActor.
        /// </summary>
        public PrimaryHorizontalAxisActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary vertical axis.
    /// </summary>
    [ComVisible(false)]
    class PrimaryVerticalAxisActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the primary horizontal axis actor.
        /// </summary>
        public PrimaryVerticalAxisActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary horizontal axis.
    /// </summary>
    [ComVisible(false)]
    class SecondaryHorizontalAxisActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the primary horizontal axis actor.
        /// </summary>
        public SecondaryHorizontalAxisActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary vertical axis.
    /// </summary>
    [ComVisible(false)]
    class SecondaryVerticalAxisActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the primary horizontal axis actor.
        /// </summary>
        public SecondaryVerticalAxisActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary horizontal axis title.
    /// </summary>
    [ComVisible(false)]
    class PrimaryHorizontalAxisTitleActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the axis actors above.
        /// </summary>
        public PrimaryHorizontalAxisTitleActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary vertical axis title.
    /// </summary>
    [ComVisible(false)]
    class PrimaryVerticalAxisTitleActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the axis actors above.
        /// </summary>
        public PrimaryVerticalAxisTitleActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary horizontal axis title.
    /// </summary>
    [ComVisible(false)]
    class SecondaryHorizontalAxisTitleActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the axis actors above.
        /// </summary>
        public SecondaryHorizontalAxisTitleActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary vertical axis title.
    /// </summary>
    [ComVisible(false)]
    class SecondaryVerticalAxisTitleActor : HclParamActor
    {
        /// <summary>
        /// Same pattern as the axis actors above.
        /// </summary>
        public SecondaryVerticalAxisTitleActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart title none.
    /// </summary>
    [ComVisible(false)]
    class ChartTitleNoneActor : HclParamActor
    {
        /// <summary>
        /// The none, top and centered overlay title actors differ only by type.
        /// </summary>
        public ChartTitleNoneActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart title top.
    /// </summary>
    [ComVisible(false)]
    class ChartTitleTopActor : HclParamActor
    {
        public ChartTitleTopActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart title centered overlay.
    /// </summary>
    [ComVisible(false)]
    class ChartTitleCenteredOverlayActor : HclParamActor
    {
        public ChartTitleCenteredOverlayActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart data label  none.
    /// </summary>
    [ComVisible(false)]
    class ChartDataLabelNoneActor : HclParamActor
    {
        /// <summary>
        /// The none and show data label actors differ only by type.
        /// </summary>
        public ChartDataLabelNoneActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart data label show.
    /// </summary>
    [ComVisible(false)]
    class ChartDataLabelShowActor : HclParamActor
    {
        public ChartDataLabelShowActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary horizontal major gridLines.
    /// </summary>
    [ComVisible(false)]
    class PrimaryHorizontalMajorGridActor : HclParamActor
    {
        /// <summary>
        /// The gridline actors differ only by axis, major or minor, and primary or secondary.
        /// </summary>
        public PrimaryHorizontalMajorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary vertical major gridLines.
    /// </summary>
    [ComVisible(false)]
    class PrimaryVertivalMajorGridActor : HclParamActor
    {
        public PrimaryVertivalMajorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary horizontal minor gridLines.
    /// </summary>
    [ComVisible(false)]
    class PrimaryHorizontalMinorGridActor : HclParamActor
    {
        public PrimaryHorizontalMinorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for primary vertical minor gridLines.
    /// </summary>
    [ComVisible(false)]
    class PrimaryVertivalMinorGridActor : HclParamActor
    {
        public PrimaryVertivalMinorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary horizontal major gridLines.
    /// </summary>
    [ComVisible(false)]
    class SecondaryHorizontalMajorGridActor : HclParamActor
    {
        public SecondaryHorizontalMajorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary vertical major gridLines.
    /// </summary>
    [ComVisible(false)]
    class SecondaryVertivalMajorGridActor : HclParamActor
    {
        public SecondaryVertivalMajorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary horizontal minor gridLines.
    /// </summary>
    [ComVisible(false)]
    class SecondaryHorizontalMinorGridActor : HclParamActor
    {
        public SecondaryHorizontalMinorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for secondary vertical minor gridLines.
    /// </summary>
    [ComVisible(false)]
    class SecondaryVertivalMinorGridActor : HclParamActor
    {
        public SecondaryVertivalMinorGridActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart legend none.
    /// </summary>
    [ComVisible(false)]
    class ChartLegendNoneActor : HclParamActor
    {
        /// <summary>
        /// The legend actors differ only by legend position.
        /// </summary>
        public ChartLegendNoneActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart legend right.
    /// </summary>
    [ComVisible(false)]
    class ChartLegendRightActor : HclParamActor
    {
        public ChartLegendRightActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart legend top.
    /// </summary>
    [ComVisible(false)]
    class ChartLegendTopActor : HclParamActor
    {
        public ChartLegendTopActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart legend left.
    /// </summary>
    [ComVisible(false)]
    class ChartLegendLeftActor : HclParamActor
    {
        public ChartLegendLeftActor() : base() { }
    }

    /// <summary>
    /// Actor class for chart legend bottom.
    /// </summary>
    [ComVisible(false)]
    class ChartLegendBottomActor : HclParamActor
    {
        public ChartLegendBottomActor() : base() { }
    }

    /// <summary>
    /// Actor class for change row column chart.
    /// </summary>
    [ComVisible(false)]
    class ChangeChartRowColActor : HclParamActor
    {
        /// <summary>
        /// Relies on HclParamActor for the whole row and column swap.
        /// </summary>
        public ChangeChartRowColActor()
            : base()
        {
        }
    }
}
