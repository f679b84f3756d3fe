namespace Ixdalin.Exact.Calibration {
  /// <summary>
  ///   Possibles states the calibration software can be in
  /// </summary>
  public enum CalibrationState {
    /// <summary>
    /// Working state of the tool: idle, or busy reading, writing or checking.
    /// </summary>
    Idle,
    ReadAllParameters,
    WriteAllParameters,
    CheckFlash
  }
}
