/*
 * Module request and response shapes: create carries code, name and enabled flag; update and the
 * read shapes inherit it, the read ones adding Id.
 */
using System;

namespace QuaviNia.XTime.Module.Module.Host.Dtos;

public class ModulesCreateDto
{
    public string Code { get; set; }

    public string Name { get; set; }

    public bool IsEnabled { get; set; }
}

public class ModulesUpdateDto : ModulesCreateDto
{
}

public class ModulesDto : ModulesCreateDto
{
    public Guid Id { get; set; }
}

public class ModulesCreateResponseDto : ModulesDto
{
}

public class ModulesUpdateResponseDto : ModulesDto
{
}

public class ModulesPageDto : ModulesDto
{
}

public class ModulesPageRequestDto
{
    public int SkipCount { get; set; }

    /// <summary>
    /// A page holds ten rows when the request sets no size.
    /// </summary>
    public int MaxResultCount { get; set; } = 10;
}
