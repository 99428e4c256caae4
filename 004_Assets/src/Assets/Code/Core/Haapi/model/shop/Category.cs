/*
 * Shop category tree node with value equality over all its fields. Equals(object) rejects null and
 * other runtime types, then delegates to the typed Equals. The child list is compared and hashed
 * by list reference, not element by element, so equal but separately built child lists make two
 * categories unequal.
 */
using System.Collections.Generic;

namespace Assets.Code.Core.Haapi.model.shop
{
    public class Category
    {
        public int id;
        public string key;
        public string name;
        public string description;
        public string displaymode;
        public string url;
        public List<Category> child;

        protected bool Equals(Category other)
        {
            return id == other.id && string.Equals(key, other.key) && string.Equals(name, other.name) && string.Equals(description, other.description) && string.Equals(displaymode, other.displaymode) && string.Equals(url, other.url) && Equals(child, other.child);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((Category) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 397 and XORs in the next field's hash, with null fields
                // adding 0; unchecked lets overflow wrap. Example: id 2 with a null key gives
                // 2*397 ^ 0 = 794 after the first step.
                int hashCode = id;
                hashCode = (hashCode*397) ^ (key != null ? key.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (name != null ? name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (description != null ? description.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (displaymode != null ? displaymode.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (url != null ? url.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (child != null ? child.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
