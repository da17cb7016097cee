using System;

namespace QuaviNia.XTime.Module.Module;

/// <summary>
/// A feature module; it can be used when it is enabled.
/// </summary>
public class Modules
{
    public Guid Id { get; set; }

    public string Code { get; set; }

    public string Name { get; set; }

    public bool IsEnabled { get; set; }
}
