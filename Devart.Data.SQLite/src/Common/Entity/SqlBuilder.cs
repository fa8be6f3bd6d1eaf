namespace Devart.Common.Entity
{
	internal class SqlBuilder
	{
		private System.Text.StringBuilder sql = new System.Text.StringBuilder();
		public void Write(string text)
		{
			this.sql.Append(text);
		}
		public override string ToString()
		{
			return this.sql.ToString();
		}
	}
}
