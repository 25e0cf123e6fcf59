/*
 * Result codes: zero means success, each failure kind a distinct negative value.
 */
namespace PortRegistry
{
  /// <summary>
  /// Status codes.
  /// </summary>
  enum StatusCode
  {
    Ok = 0,
    Failed = -1,
    NotFound = -2,
    Denied = -3,
    Timeout = -4,
    Invalid = -5,
    Busy = -6,
    Unknown = -7
  }
}
