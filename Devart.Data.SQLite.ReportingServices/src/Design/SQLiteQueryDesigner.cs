/*
 * Picks the inherited designer's setup routine from the command type, and returns false when no
 * command exists or its type is unhandled.
 */
namespace Devart.Data.SQLite.ReportingServices.Design
{
	public class SQLiteQueryDesigner : Microsoft.ReportingServices.QueryDesigners.VDTQueryDesigner
	{
		public override bool InitializeQueryDesigner()
		{
			if (this.m_command == null)
				return false;
			switch (this.m_command.CommandType)
			{
				case Microsoft.ReportingServices.DataProcessing.CommandType.Text:
					return this.InitQueryDesigner();
				// TableDirect commands use the stored-procedure setup, not the text one.
				case Microsoft.ReportingServices.DataProcessing.CommandType.TableDirect:
					return this.InitializeStoredProcQueryDesigner();
				default:
					return false;
			}
		}
	}
}
