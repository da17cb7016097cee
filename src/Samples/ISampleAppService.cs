/*
 * Sample contract: one read whose result holds a single integer.
 */
using System.Threading.Tasks;

namespace QuaviNia.XTime.Module.Samples;

public interface ISampleAppService
{
    Task<SampleDto> GetAsync();
}

public class SampleDto
{
    public int Value { get; set; }
}
