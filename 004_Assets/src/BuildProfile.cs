/// <summary>
/// Build profiles dev, staging, beta and prod, numbered 0 through 3 in that order.
/// </summary>
public enum BuildProfile { dev, staging, beta, prod }
