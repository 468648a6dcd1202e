<?xml version="1.0" encoding="utf-8"?>
<!-- SYRARO_PunchList.xsl: XSLT 1.0 sheet that turns the saved result XML (MainResult, root "Diagnostic")
     into the punch list (<name>PunchList.html): only what still needs action, i.e. items with a Warning (1)
     or Error (2) result that are not acknowledged, and tabs that are not reviewed. Used by MainViewPresenter.GenerateReport. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8"/>

  <xsl:variable name="tabs" select="/Diagnostic/*[self::InstallationDiagnostic or self::ServerDiagnostic or self::SystemDiagnostic or self::HVACDiagnostic]"/>
  <xsl:variable name="open" select="$tabs/*[(DiagnosticResult = 1 or DiagnosticResult = 2) and AckChecked != 'true']"/>
  <xsl:variable name="unreviewed" select="$tabs[ReviewChecked != 'true']"/>

  <xsl:template name="cell">
    <xsl:param name="v"/>
    <td>
      <xsl:choose>
        <xsl:when test="string($v) != ''"><xsl:value-of select="$v"/></xsl:when>
        <xsl:otherwise>&#160;</xsl:otherwise>
      </xsl:choose>
    </td>
  </xsl:template>

  <xsl:template match="/Diagnostic">
    <html>
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
        <title>SYRARO Admin Tool - Punch List</title>
        <style type="text/css">
          body { font-family: Arial, sans-serif; font-size: 10pt; }
          table { border-collapse: collapse; margin-bottom: 8px; }
          th, td { border: 1px solid #999; padding: 2px 6px; text-align: left; vertical-align: top; }
          th { background: #ddd; }
        </style>
      </head>
      <body>
        <h1>SYRARO Admin Tool - Punch List</h1>
        <p>Site: <xsl:value-of select="SiteID"/> - <xsl:value-of select="SiteName"/><br/>
           Period: <xsl:value-of select="StartTime"/> - <xsl:value-of select="EndTime"/><br/>
           Last run: <xsl:value-of select="LastRunTime"/></p>
        <xsl:if test="not($open) and not($unreviewed)">
          <p>No open items.</p>
        </xsl:if>
        <xsl:if test="$unreviewed">
          <h2>Tabs not reviewed</h2>
          <ul>
            <xsl:for-each select="$unreviewed">
              <li><xsl:value-of select="substring-before(name(), 'Diagnostic')"/></li>
            </xsl:for-each>
          </ul>
        </xsl:if>
        <xsl:if test="$open">
          <h2>Open items</h2>
          <!-- errors first, then warnings -->
          <xsl:apply-templates select="$open[DiagnosticResult = 2]"/>
          <xsl:apply-templates select="$open[DiagnosticResult = 1]"/>
        </xsl:if>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="*">
    <h3>
      <xsl:value-of select="substring-before(name(..), 'Diagnostic')"/> / <xsl:value-of select="name()"/>:
      <xsl:choose><xsl:when test="DiagnosticResult = 2">Error</xsl:when><xsl:otherwise>Warning</xsl:otherwise></xsl:choose>
    </h3>
    <xsl:if test="string(Summary) != ''"><p><xsl:value-of select="Summary"/></p></xsl:if>
    <xsl:for-each select="*[*]">
      <!-- only rows that are not OK (all duplicate rows) -->
      <xsl:variable name="rows" select="*[ancestor::DuplicationDiagnostic or not(Status = 'OK' or StatusEnum = 'OK' or OverallStatusEnum = 'OK' or Running = 'true')]"/>
      <xsl:if test="$rows">
        <p><xsl:value-of select="name()"/> (<xsl:value-of select="count($rows)"/>)</p>
        <xsl:variable name="cols" select="$rows[1]/*"/>
        <table>
          <tr><xsl:for-each select="$cols"><th><xsl:value-of select="name()"/></th></xsl:for-each></tr>
          <xsl:for-each select="$rows">
            <xsl:variable name="row" select="."/>
            <tr>
              <xsl:for-each select="$cols">
                <xsl:variable name="n" select="name()"/>
                <xsl:call-template name="cell"><xsl:with-param name="v" select="$row/*[name() = $n]"/></xsl:call-template>
              </xsl:for-each>
            </tr>
          </xsl:for-each>
        </table>
      </xsl:if>
    </xsl:for-each>
  </xsl:template>
</xsl:stylesheet>
