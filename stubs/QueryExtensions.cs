// Stand-in for Query.ExistsAsync, which SqlKata.Execution 2.2.0 (the version served here) lacks.
namespace SqlKata.Execution
{
    public static class QueryExistsExtensions
    {
        public static async Task<bool> ExistsAsync(this Query query) => await query.CountAsync<int>() > 0;
    }
}
