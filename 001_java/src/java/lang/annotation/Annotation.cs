/*
 * Declares an empty annotation marker interface and Retention, an annotation whose value returns a
 * RetentionPolicy.
 */
namespace java.lang.annotation
{
    public interface Annotation
    {
    }

    public interface Retention : Annotation
    {
        RetentionPolicy value();
    }
}
