// Namespaces that the parts name in using directives and that hold no type of their own here.
namespace MyExpand { }
namespace Helper { }
namespace Look.Tools { }
namespace Look.Util { }
namespace CRM_Winform.Report { }
namespace Spring.Validation { }
