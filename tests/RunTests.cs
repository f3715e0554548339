/*
 * Runs TestSuite end to end against a live MySQL database. Each fact builds a suite of checks in
 * code, runs a test pass and then a fix pass, and asserts the status of every check, the rows left
 * in the table and the progress messages. Scalar opens its own connection from the same settings
 * the suite gets, so setup and final queries see the same data.
 */
using System;
using System.Collections.Generic;
using MySqlConnector;
using Xunit;

/// <summary>
/// Test and fix passes of TestSuite against the database that CHECKS_DB_SERVER, CHECKS_DB_NAME,
/// CHECKS_DB_USER and CHECKS_DB_PASSWORD name (this machine's test database by default).
/// </summary>
public class RunTests
{
	/// <summary>
	/// Returns the fallback only when the variable is not set at all.
	/// </summary>
	static string Setting(string name, string fallback)
	{
		return Environment.GetEnvironmentVariable(name) ?? fallback;
	}

	static ConnectionSettings Settings()
	{
		ConnectionSettings settings = new ConnectionSettings();
		settings.Server = Setting("CHECKS_DB_SERVER", "localhost");
		settings.DatabaseName = Setting("CHECKS_DB_NAME", "checks");
		settings.User = Setting("CHECKS_DB_USER", "checks");
		settings.Password = Setting("CHECKS_DB_PASSWORD", "checks");
		return settings;
	}

	static object Scalar(string sql)
	{
		ConnectionSettings s = Settings();
		// Each call opens and closes its own connection, and the command text may hold several
		// statements, as the setup below does.
		using (MySqlConnection connection = new MySqlConnection(string.Format("Server={0};Database={1};User ID={2};Password={3}", s.Server, s.DatabaseName, s.User, s.Password)))
		{
			connection.Open();
			using (MySqlCommand command = new MySqlCommand(sql, connection)) return command.ExecuteScalar();
		}
	}

	static TestCase Check(string name, string query, int expectedRows, int expectedValue, string fixSql)
	{
		TestCase test = new TestCase();
		test.TestName = name;
		test.Query = query;
		test.ExpectedRows = expectedRows;
		test.ExpectedValue = expectedValue;
		test.FixSql = fixSql;
		return test;
	}

	[Fact]
	public void TestPassMarksMatchingChecksAndFixPassRepairsThem()
	{
		// Resets the table to three rows, two of them with a negative total (ids 2 and 3), so each
		// check below has a known outcome.
		Scalar("DROP TABLE IF EXISTS orders; CREATE TABLE orders (id INT PRIMARY KEY, total INT); INSERT INTO orders VALUES (1, 10), (2, -5), (3, -7)");
		TestSuite suite = new TestSuite();
		// The asserts below expect a check whose result meets its expectation to be marked
		// TestedMissing and later fixed: rows exist for -1, none exist for 0, exactly three rows
		// exist for 3, and COUNT(*) is 2 for -2 with value 2. The others stay TestedOk, and their
		// DELETE never runs.
		suite.Tests.Add(Check("negative", "SELECT id FROM orders WHERE total < 0", -1, 0, "UPDATE orders SET total = 0 WHERE total < 0"));
		suite.Tests.Add(Check("huge", "SELECT id FROM orders WHERE total > 100", -1, 0, "DELETE FROM orders"));
		suite.Tests.Add(Check("no-big-id", "SELECT id FROM orders WHERE id > 100", 0, 0, "INSERT INTO orders VALUES (100, 1)"));
		suite.Tests.Add(Check("three", "SELECT id FROM orders", 3, 0, "INSERT INTO orders VALUES (4, 4)"));
		suite.Tests.Add(Check("two", "SELECT id FROM orders", 2, 0, "DELETE FROM orders"));
		suite.Tests.Add(Check("two-negative", "SELECT COUNT(*) FROM orders WHERE total < 0", -2, 2, "INSERT INTO orders VALUES (5, 5)"));
		suite.Tests.Add(Check("one-negative", "SELECT COUNT(*) FROM orders WHERE total < 0", -2, 1, "DELETE FROM orders"));
		// Its query is empty and AlwaysRuns is set, and a session variable makes its two inserts
		// give ids 200 and 201.
		TestCase always = Check("always", string.Empty, 0, 0, "SET @n := 200; INSERT INTO orders VALUES (@n, 1); INSERT INTO orders VALUES (@n + 1, 1)");
		always.AlwaysRuns = true;
		suite.Tests.Add(always);
		Assert.True(suite.ContainsTest("negative"));
		Assert.False(suite.ContainsTest("missing"));
		Dictionary<string, string> seen = new Dictionary<string, string>();
		// Appends each payload under the check's name, so the text kept for a check covers both
		// passes combined.
		suite.AddProgressHandler(delegate(object sender, ResultEventArgs e)
		{
			string before;
			seen.TryGetValue(e.Message, out before);
			seen[e.Message] = before + e.Payload + " ";
		});

		suite.RunTests(true, Settings());
		Assert.Equal(new[] { CheckStatus.TestedMissing, CheckStatus.TestedOk, CheckStatus.TestedMissing, CheckStatus.TestedMissing, CheckStatus.TestedOk, CheckStatus.TestedMissing, CheckStatus.TestedOk, CheckStatus.AlwaysRuns }, suite.Tests.ConvertAll(t => t.Status).ToArray());

		suite.RunTests(false, Settings());
		Assert.Equal(new[] { CheckStatus.Fixed, CheckStatus.TestedOk, CheckStatus.Fixed, CheckStatus.Fixed, CheckStatus.TestedOk, CheckStatus.Fixed, CheckStatus.TestedOk, CheckStatus.Fixed }, suite.Tests.ConvertAll(t => t.Status).ToArray());
		// Ids 2 and 3 were set to total 0, ids 4, 5, 100, 200 and 201 were inserted by fixes, and
		// no DELETE ran, so every row is left with a non-negative total.
		Assert.Equal("1 2 3 4 5 100 200 201", Scalar("SELECT GROUP_CONCAT(id ORDER BY id SEPARATOR ' ') FROM orders WHERE total >= 0"));
		Assert.Equal("RunningTest TestedMissing RunningFix Fixed ", seen["negative"]);
		Assert.Equal("RunningTest TestedOk ", seen["huge"]);
		Assert.Equal("RunningTest AlwaysRuns RunningFix Fixed ", seen["always"]);
	}

	[Fact]
	public void ServerErrorsAndRefusedLoginBecomeProblems()
	{
		TestSuite suite = new TestSuite();
		suite.Tests.Add(Check("broken", "SELECT total FROM no_such_table", -1, 0, "UPDATE no_such_table SET total = 0"));
		suite.Tests.Add(Check("refused", "SELECT 1", -1, 0, "SELECT 1"));

		suite.RunTests(true, Settings());
		Assert.Equal(CheckStatus.Problem, suite.Tests[0].Status);
		Assert.Contains("no_such_table", suite.Tests[0].ErrorMessage);
		// The failing check does not stop the next one from being tested.
		Assert.Equal(CheckStatus.TestedMissing, suite.Tests[1].Status);

		Assert.Equal(CheckStatus.Problem, suite.RunTest(false, Settings(), "broken"));
		Assert.Contains("no_such_table", suite.Tests[0].ErrorMessage);

		ConnectionSettings wrong = Settings();
		wrong.Password = "not the password";
		// A refused login is reported on the check itself, as a Problem carrying the server's
		// message.
		Assert.Equal(CheckStatus.Problem, suite.RunTest(false, wrong, "refused"));
		Assert.Contains("Access denied", suite.Tests[1].ErrorMessage);
	}
}
