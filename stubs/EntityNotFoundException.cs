// Stand-in for ABP's entity-not-found exception (Volo.Abp.Ddd.Domain is not served).
using System;

namespace Volo.Abp.Domain.Entities;

public class EntityNotFoundException : AbpException
{
    public EntityNotFoundException(Type entityType, object id)
        : base($"{entityType.Name} {id} was not found.")
    {
    }
}
