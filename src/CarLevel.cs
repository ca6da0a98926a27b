/// <summary>
/// Car grades C, B, A and S; AnyCar marks maps that accept every grade.
/// </summary>
public enum CarLevel {C, B, A, S,AnyCar}
