// Stand-in for ceTe DynamicPDF (not served): namespaces that 009 imports but takes no type from. A using
// directive needs the namespace to hold a public type, so each holds this empty marker.
namespace ceTe.DynamicPDF.ReportWriter { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.ReportWriter.Data { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.ReportWriter.ReportElements { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.LayoutEngine { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.PageElements.Charting { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.Imaging { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.DocumentParser { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.Forms { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.Layout { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.Printing { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.ImageEditor { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.Drawing { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.Cells { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.BarCode { public static class SpazioDiNomi { } }
namespace ceTe.DynamicPDF.DynamicPage { public static class SpazioDiNomi { } }
