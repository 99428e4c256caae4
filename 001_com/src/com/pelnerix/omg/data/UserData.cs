namespace com.pelnerix.omg.data
{
}
