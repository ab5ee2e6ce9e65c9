using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

using VALNEVIK.CSS;
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
}
