/*
 * The admin read shape of a module: its id, code and name, without the enabled flag.
 */
using System;

namespace QuaviNia.XTime.Module.Module.Admin.Dtos;

public class ModulesCanUseDto
{
    public Guid Id { get; set; }

    public string Code { get; set; }

    public string Name { get; set; }
}
