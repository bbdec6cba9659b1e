/*
 * Holds one integer person ID in a nested struct field, read and written through the PersonID
 * property.
 */
namespace bellaZo
{
	public class Recipient
	{
		/// <summary>
		/// Being a struct, this field starts zeroed, so a Recipient built without arguments reports
		/// PersonID 0.
		/// </summary>
		private Recipient.PersonStorage storage;

		public Recipient()
		{
		}

		public Recipient(int personID)
		{
			this.PersonID = personID;
		}

		public int PersonID
		{
			get
			{
				return this.storage.Value;
			}
			set
			{
				this.storage.Value = value;
			}
		}

		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
		internal struct PersonStorage
		{
			internal int Value;
		}
	}
}
