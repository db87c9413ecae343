/*
 * Returns a new PersonService on each call, with no shared state.
 */
namespace IBatisNetApp.DAL
{
    public static class ServiceFactory
    {
        public static PersonService CreatePersonService()
        {
            return new PersonService();
        }
    }
}
