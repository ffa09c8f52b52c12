namespace DataAccessLayer
{
}
