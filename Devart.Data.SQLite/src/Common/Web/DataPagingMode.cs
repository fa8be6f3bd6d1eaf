/*
 * Lists three paging modes, numbered zero to two.
 */
namespace Devart.Common.Web
{
  public enum DataPagingMode
  {
    Disabled = 0,
    Auto = 1,
    Manual = 2
  }
}
